/*
 * Semantic role of a form field's value; NotDefined is the default zero value.
 */
namespace SyveTor.Core.Model.Forms.Fields
{
    public enum Meta
    {
        NotDefined,
        Name,
        Surname,
        Birthday,
        Phone,
        Email,
        Zip
    }
}
