/*
 * Holds one cart line from the server and derives its display values from the stored price, count
 * and modifiers. GetTotalPrice adds modifier prices to the base price, except for gifts, then
 * multiplies by the count. GetTotalPriceString turns that total into the free text, a points
 * amount or a currency amount, depending on the gift flag and the partner settings. ModifiersText
 * joins the modifier titles one per line.
 */
#nullable disable
using System;
using System.Collections.Generic;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Partner.Utils;

namespace SyveTor.DigitalOrdering.Model.Cart
{
    [Serializable]
    public class ServerCartMenuItem : ICartMenuItem
    {
        public int Id;
        public string Uuid;

        private decimal _price;
        public readonly List<ModifierItem> Modifiers;
        private readonly string _label;
        
        public int Count { get; }
        public string Label => DigitalOrderingTexts.TryToParseMultiLanguageValue(_label);
        public bool IsGift { get; }
        /// <summary>
        /// True when the total is positive or the partner module requires payment for presents; it
        /// recomputes the total and reads the partner singleton on every call.
        /// </summary>
        public bool IsNeedToUseNumericalValueWithCoin => GetTotalPrice() > 0 ||
                                                         SyveTor.Partner.PartnerModule.Instance.IsNeedToPayForPresents();

        public ServerCartMenuItem(int itemId, string uuid, int count, string label, decimal price, List<ModifierItem> modifiersItems, bool showCoin)
        {
            Id = itemId;
            Uuid = uuid;
            _price = price;
            Count = count;
            Modifiers = modifiersItems;
            _label = label;
            // The showCoin argument is what sets IsGift.
            IsGift = showCoin;
        }

        public string GetTotalPriceString()
        {
            var totalPrice = GetTotalPrice();
            if (IsGift)
            {
                if(IsNeedToUseNumericalValueWithCoin == false)
                {
                    return Texts.I18N.FREE;
                }
                else
                {
                    // Gift totals are shown as points; the int cast drops any fraction, so 12.7
                    // shows as 12 points.
                    return Formatter.FormatAmountPoints((int) totalPrice);
                }
            }
            else
            {
                // A non-gift line whose total is zero or negative shows the free text.
                return totalPrice > 0 ? Formatter.FormatAmount(totalPrice, false) : Texts.I18N.FREE;
            }
        }

        public decimal GetTotalPrice()
        {
            var totalPrice = _price;
            // Gift lines ignore modifier prices.
            if (!IsGift && Modifiers != null)
            {
                foreach (var modifier in Modifiers)
                {
                    totalPrice += modifier.Price;
                }
            }

            // Example: base 100 with modifiers 20 and 5 and count 2 gives (100 + 20 + 5) * 2 =
            // 250.
            return totalPrice * Count;
        }

        public string ModifiersText
        {
            get
            {
                var modifiersContent = "";
                if (Modifiers == null)
                {
                    return "";
                }

                foreach (var modifier in Modifiers)
                {
                    modifiersContent += modifier.Title;
                    modifiersContent += "\n";
                }

                if (!string.IsNullOrWhiteSpace(modifiersContent))
                {
                    // Drops the newline added after the last title.
                    modifiersContent = modifiersContent.Remove(modifiersContent.Length - 1, 1);
                }

                // A result that is empty or only whitespace becomes a single space, while a null
                // modifier list returns an empty string.
                return string.IsNullOrWhiteSpace(modifiersContent) ? " " : modifiersContent;
            }
        }
    }
}
