using System.Text.RegularExpressions;

namespace SyveTor.Core.Utils
{
    /// <summary>
    /// Checks of what a guest types into form fields.
    /// </summary>
    public static class RegularExpressions
    {
        private static readonly Regex Email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        private static readonly Regex Phone = new Regex(@"^\+?\d{7,15}$");
        private static readonly Regex PhoneWithCountryCode = new Regex(@"^\+\d{7,15}$");
        private static readonly Regex PhoneInput = new Regex(@"^\+?\d{0,15}$");
        private static readonly Regex Number = new Regex(@"^-?\d+([.,]\d+)?$");

        public static bool IsEmailCorrect(string text) => text != null && Email.IsMatch(text.Trim());

        public static bool IsPhoneCorrect(string text) => text != null && Phone.IsMatch(text.Trim());

        public static bool IsPhoneWithCountryCode(string text) => text != null && PhoneWithCountryCode.IsMatch(text.Trim());

        /// <summary>
        /// Whether text typed so far can still become a phone number: an optional leading "+"
        /// and digits.
        /// </summary>
        public static bool InputPhoneNumber(string text) => text != null && PhoneInput.IsMatch(text);

        public static bool IsNumberCorrect(string text) => text != null && Number.IsMatch(text.Trim());
    }
}
