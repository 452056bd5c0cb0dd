/*
 * A simple text element that carries a category description and marks itself with the
 * DoCategoryDescription card type.
 */
using SyveTor.Backend.UI;

namespace SyveTor.DigitalOrdering
{
    public class DoCategoryDescriptionElement : SimpleTextElement
    {
        public DoCategoryDescriptionElement(string text) : base(text)
        {
            ScreenCardType = MainScreenElementType.DoCategoryDescription;
        }
    }
}
