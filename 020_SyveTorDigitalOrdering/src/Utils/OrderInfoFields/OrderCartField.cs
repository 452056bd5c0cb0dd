/*
 * Builds the display data for one cart line of an order: label with quantity, modifiers, total
 * price and, for gifts, a present price and coin flag, all derived once in the constructor.
 */
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.Partner.Utils;
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils.OrderInfoFields
{
    public class OrderCartField : LpView
    {
        public string Label { get; }
        public string ModifiersText { get; }
        public string TotalPriceString { get; }
        public string PresentPriceString { get; }
        public bool NeedToShowCoin { get; }
        public bool NeedToShowPresentPrice { get; set; }

        public OrderCartField(ICartMenuItem cartEntity, bool isNeedToShowPresentPrice, decimal presentPrice)
        {
            // The quantity suffix appears only for more than one unit: a count of 3 gives "Label ×
            // 3", and a count of 1 gives just "Label".
            var amount = cartEntity.Count > 1 ? " × " + cartEntity.Count : "";
            Label = cartEntity.Label + amount;
            ModifiersText = cartEntity.ModifiersText;
            // Shown only for gifts and only when the caller asks for it; the public setter lets it
            // be changed later.
            NeedToShowPresentPrice = cartEntity.IsGift && isNeedToShowPresentPrice;
            // The present price is multiplied by the count before formatting, so 2 × 50 formats
            // 100; a null result from FormatAmount becomes an empty string.
            var priceString = Formatter.FormatAmount(cartEntity.Count * presentPrice);
            PresentPriceString = priceString ?? "";
            TotalPriceString = cartEntity.GetTotalPriceString();
            NeedToShowCoin = cartEntity.IsGift;
            // Gifts normally show the coin, except when the present price is hidden and the gift's
            // total price is 0.
            if (!isNeedToShowPresentPrice && cartEntity.IsGift && cartEntity.GetTotalPrice() == 0)
            {
                NeedToShowCoin = false;
            }
        }
    }
}
