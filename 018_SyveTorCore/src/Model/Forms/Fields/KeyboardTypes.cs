/*
 * Keyboard styles a form field can request; Digits is the zero value.
 */
namespace SyveTor.Core.Model.Forms.Fields
{
    public enum KeyboardTypes
    {
        Digits,
        Email,
        Phone,
        CamelCase,
        Default,
        Password,
        Sentence
    }
}
