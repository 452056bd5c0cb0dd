/*
 * Keyboard layouts a field asks the frontend to show for input.
 */
using SyveTor.Texts;

namespace SyveTor.Surveys.Model
{
    public enum KeyboardTypes
    {
        Digits = 0,
        Email = 1,
        Phone = 2,
        CamelCase = 3,
        Default = 4,
        Password = 5,
        Sentence = 6
    }
}
