/*
 * Describes a cart line for display: count, label, modifier text, gift flag and total price.
 */
namespace SyveTor.DigitalOrdering.Model.Cart
{
    public interface ICartMenuItem
    {
        int Count { get;  }

        string ModifiersText { get; }


        string Label { get; }

        string GetTotalPriceString();
        decimal GetTotalPrice();

        bool IsGift { get; }
    }
}
