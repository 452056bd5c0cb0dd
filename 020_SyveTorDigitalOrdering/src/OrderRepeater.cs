using SyveTor.DigitalOrdering.Model;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// Keeps the paid order the guest chose to order again until a new current order is made
    /// and its cart is filled from it.
    /// </summary>
    public class OrderRepeater
    {
        private readonly DigitalOrderingModule _module;

        public DOPaidOrder Order { get; private set; }

        public OrderRepeater(DigitalOrderingModule module)
        {
            _module = module;
        }

        public void SetOrder(DOPaidOrder order)
        {
            Order = order;
        }
    }
}
