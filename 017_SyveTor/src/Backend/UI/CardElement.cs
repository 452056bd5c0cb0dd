/*
 * Main-screen element that wraps one content card and reports itself as the simple card element
 * type.
 */
using SyveTor.Content.Model;

namespace SyveTor.Backend.UI
{
    public class CardElement : IMainScreenElement
    {
        public Card Card { get; }

        public CardElement(Card card)
        {
            Card = card;
        }

        public MainScreenElementType ScreenCardType => MainScreenElementType.SimpleCardElement;
    }
}
