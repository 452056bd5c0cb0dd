/*
 * Kind of personal data a field collects; drives placeholders, validation and log masking.
 */
using SyveTor.Texts;

namespace SyveTor.Surveys.Model
{
    public enum Meta
    {
        NotDefined = 0,
        Name = 1,
        Surname = 2,
        Birthday = 3,
        Phone = 4,
        Email = 5,
        Zip = 6,
        Sex = 7,
        Country = 8
    }
}
