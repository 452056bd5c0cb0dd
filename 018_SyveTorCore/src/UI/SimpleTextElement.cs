/*
 * A main-screen element carrying a fixed text string. It always reports the TextElement card type
 * and ignores the screen type argument.
 */
namespace SyveTor.Core.UI
{
    public class SimpleTextElement : IMainScreenElement
    {
        public readonly string Text;

        public SimpleTextElement(string text)
        {
            Text = text;
        }

        public MainScreenElementType GetScreenCardType(ApplicationScreenType type = ApplicationScreenType.Default)
        {
            return MainScreenElementType.TextElement;
        }
    }
}
