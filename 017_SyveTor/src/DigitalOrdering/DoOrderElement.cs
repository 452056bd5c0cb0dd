/*
 * Wraps one paid order as a main-screen element with the fixed DoOrderStatusCard type;
 * GetOrderElements creates one per incomplete order.
 */
using SyveTor.Backend.UI;
using SyveTor.DigitalOrdering.Model;

namespace SyveTor.DigitalOrdering
{
    public class DoOrderElement : IMainScreenElement
    {
        public DOPaidOrder Order { get; }
        
        public MainScreenElementType ScreenCardType => MainScreenElementType.DoOrderStatusCard;
        
        public DoOrderElement(DOPaidOrder order)
        {
            Order = order;
        }
    }
}
