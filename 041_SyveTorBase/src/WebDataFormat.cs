/*
 * Names three data formats, Xml, Json and Raw, numbered 0, 1 and 2.
 */
namespace SyveTor.Base
{
    public enum WebDataFormat
    {
        Xml,
        Json,
        Raw
    }
}
