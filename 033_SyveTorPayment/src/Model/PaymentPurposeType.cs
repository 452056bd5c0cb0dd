namespace SyveTor.Payment.Model
{
    /// <summary>
    /// What a payment is for; sent as the "type" of the gate settings request.
    /// </summary>
    public enum PaymentPurposeType
    {
        DIGITAL_ORDERING,
        DONATE
    }

    public static class PaymentPurposeTypeExtensions
    {
        public static string GetStringRepresentation(this PaymentPurposeType type)
        {
            return type.ToString();
        }
    }
}
