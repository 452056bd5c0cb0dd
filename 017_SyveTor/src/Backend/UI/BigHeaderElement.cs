/*
 * Main-screen element that shows a large heading; its colour is optional and stays null when the
 * caller omits it.
 */
using SyveTor.Content.Model;

namespace SyveTor.Backend.UI
{
    public class BigHeaderElement : IMainScreenElement
    {
        public MainScreenElementType ScreenCardType => MainScreenElementType.BigHeader;

        public readonly string Text;

        public readonly LpColor LpColor;

        public BigHeaderElement(string text, LpColor color = null)
        {
            Text = text;
            LpColor = color;
        }
    }
}
