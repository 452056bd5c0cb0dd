using SyveTor.Payment.Model;

namespace SyveTor.Payment
{
    /// <summary>
    /// Names of gates and card brands as the payment server reads and writes them.
    /// </summary>
    public static class PaymentEnumExtensions
    {
        public static string ToEnumString(this GateType type)
        {
            return type.ToString();
        }

        public static string ToEnumString(this BankCardType type)
        {
            return type.ToString();
        }
    }
}
