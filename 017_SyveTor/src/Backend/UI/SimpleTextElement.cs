/*
 * Main-screen element that carries plain text; the constructor sets the text element type, and the
 * protected setter lets subclasses replace it.
 */
using SyveTor.Content.Model;

namespace SyveTor.Backend.UI
{
    public class SimpleTextElement : IMainScreenElement
    {
        public readonly string Text;

        public SimpleTextElement(string text)
        {
            Text = text;
            ScreenCardType = MainScreenElementType.TextElement;
        }

        public MainScreenElementType ScreenCardType { get; protected set; }
    }
}
