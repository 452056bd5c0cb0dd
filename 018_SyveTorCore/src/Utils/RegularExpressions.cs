using System.Text.RegularExpressions;

namespace SyveTor.Core.Utils
{
    /// <summary>
    /// Checks of what a guest types into form fields, and the parsing of the menu's POS ids of
    /// combo and pizza modifiers. Those ids are parts joined by "_":
    /// a combo modifier that picks the product of a combo item is "comboPrefix_PB_productPosId"
    /// for a pizza base and "comboPrefix_P_productPosId" for any other product; a combo modifier
    /// standing for a modifier of that product is "comboPrefix_M_key"; the product's own modifier
    /// it stands for is "M_key". The combo prefix names the combo item and holds no "_".
    /// </summary>
    public static class RegularExpressions
    {
        private static readonly Regex Email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        private static readonly Regex Phone = new Regex(@"^\+?\d{7,15}$");
        private static readonly Regex PhoneWithCountryCode = new Regex(@"^\+\d{7,15}$");
        private static readonly Regex PhoneInput = new Regex(@"^\+?\d{0,15}$");
        private static readonly Regex Number = new Regex(@"^-?\d+([.,]\d+)?$");
        private static readonly Regex ComboItemSelection = new Regex(@"^(?<prefix>[^_]+)_(?<kind>PB|P)_(?<id>.+)$");
        private static readonly Regex ComboItemModifier = new Regex(@"^(?<prefix>[^_]+)_M_(?<key>.+)$");
        private static readonly Regex ProductModifier = new Regex(@"^M_(?<key>.+)$");
        private const string PizzaBaseKind = "PB";

        public static bool IsEmailCorrect(string text) => text != null && Email.IsMatch(text.Trim());

        public static bool IsPhoneCorrect(string text) => text != null && Phone.IsMatch(text.Trim());

        public static bool IsPhoneWithCountryCode(string text) => text != null && PhoneWithCountryCode.IsMatch(text.Trim());

        /// <summary>
        /// Whether text typed so far can still become a phone number: an optional leading "+"
        /// and digits.
        /// </summary>
        public static bool InputPhoneNumber(this string text) => text != null && PhoneInput.IsMatch(text);

        public static bool IsNumberCorrect(string text) => text != null && Number.IsMatch(text.Trim());

        /// <summary>
        /// Whether the combo modifier picks the product of a combo item (a pizza base or any
        /// other product).
        /// </summary>
        public static bool IsSelectingProductOrPizzaBase(string posId) => IsSelectingProductOrPizzaBase(posId, out _, out _);

        /// <summary>
        /// Gives the combo item's prefix and the picked product's POS id; both null when posId
        /// picks no product.
        /// </summary>
        public static bool IsSelectingProductOrPizzaBase(string posId, out string comboPrefix, out string productOrPizzaBaseId)
        {
            var match = posId == null ? Match.Empty : ComboItemSelection.Match(posId);
            comboPrefix = match.Success ? match.Groups["prefix"].Value : null;
            productOrPizzaBaseId = match.Success ? match.Groups["id"].Value : null;
            return match.Success;
        }

        public static bool IsSelectingPizzaBase(string posId)
        {
            var match = posId == null ? Match.Empty : ComboItemSelection.Match(posId);
            return match.Success && match.Groups["kind"].Value == PizzaBaseKind;
        }

        public static bool IsModifierForComboItem(string posId, string comboPrefix) => IsModifierForComboItem(posId, comboPrefix, out _);

        /// <summary>
        /// Whether the combo modifier stands for a product modifier of the combo item with this
        /// prefix; gives the key that product modifier's id holds (see IsProductModifier), else null.
        /// </summary>
        public static bool IsModifierForComboItem(string posId, string comboPrefix, out string modifierInComboPosId)
        {
            var match = posId == null ? Match.Empty : ComboItemModifier.Match(posId);
            var isForItem = match.Success && match.Groups["prefix"].Value == comboPrefix;
            modifierInComboPosId = isForItem ? match.Groups["key"].Value : null;
            return isForItem;
        }

        /// <summary>
        /// Whether a product's modifier can stand in a combo; gives the key the combo modifiers'
        /// ids hold for it, or posId itself for any other modifier.
        /// </summary>
        public static bool IsProductModifier(string posId, out string posIdForProductModifierInCombo)
        {
            var match = posId == null ? Match.Empty : ProductModifier.Match(posId);
            posIdForProductModifierInCombo = match.Success ? match.Groups["key"].Value : posId;
            return match.Success;
        }
    }
}
