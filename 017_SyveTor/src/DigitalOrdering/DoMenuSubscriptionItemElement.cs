/*
 * Wraps one subscription card as a main-screen element with the fixed DoSubscriptionElement card
 * type; GetSubscriptionMenuElemets creates one for each card that matches a gift position.
 */
using SyveTor.Backend.UI;
using SyveTor.Loyalty.Model;

namespace SyveTor.DigitalOrdering
{
    public class DoMenuSubscriptionItemElement : IMainScreenElement
    {
        public SubscriptionCard SubCard { get; }
        
        public DoMenuSubscriptionItemElement(SubscriptionCard subCard)
        {
            SubCard = subCard;
        }

        public MainScreenElementType ScreenCardType  => MainScreenElementType.DoSubscriptionElement;
    }
}
