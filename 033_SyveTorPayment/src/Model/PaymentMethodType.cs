namespace SyveTor.Payment.Model
{
    /// <summary>
    /// The ways to pay; the names are the server's payment type names.
    /// </summary>
    public enum PaymentMethodType
    {
        NotSelected,
        BANK_CARD,
        BANK_CARD_OFFLINE,
        CASH_OFFLINE,
        APPLE_PAY,
        ANDROID_PAY
    }

    public static class PaymentMethodTypeExtensions
    {
        public static string GetStringRepresentation(this PaymentMethodType type)
        {
            return type.ToString();
        }

        /// <summary>
        /// Offline methods are paid on receipt (cash or card to the courier or at the outlet),
        /// so no gate takes part.
        /// </summary>
        public static bool IsOffline(this PaymentMethodType type)
        {
            return type == PaymentMethodType.BANK_CARD_OFFLINE || type == PaymentMethodType.CASH_OFFLINE;
        }
    }
}
