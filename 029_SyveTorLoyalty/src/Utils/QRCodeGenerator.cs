/*
 * Shared helpers for the versioned QR generators: they map card kinds and multipliers to one-digit
 * codes and write numbers either as zero-padded fixed fields or as a one-digit length followed by
 * the digits.
 */
using System.Text;
using SyveTor.Core.Logger;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    public abstract class QRCodeGenerator
    {
        public static int GetCardType(Pending use)
        {
            switch (use.PendingType)
            {
                case PendingType.BonusCard:
                    return 1;
                case PendingType.DiscountCard:
                    return 2;
                case PendingType.Present:
                    return 3;
                case PendingType.PayWithPointsCard:
                    return 4;
                default:
                    throw new System.ArgumentException("Invalid card type in use");
            }
        }

        /// <summary>
        /// Only 0, 1 and 100 have codes; any other multiplier is logged and encoded as 0, the same
        /// as multiplier 0.
        /// </summary>
        public static int GetMultiplierId(int multiplier)
        {
            switch (multiplier)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 100:
                    return 2;
                default:
                    LpLogger.LOG_E("Unsupported multiplier: " + multiplier);
                    return 0;
            }
        }

        /// <summary>
        /// Zero has length 0, so a zero value is written as just its length digit with no digits
        /// after it.
        /// </summary>
        public static int GetLength(int value)
        {
            return value == 0 ? 0 : value.ToString().Length;
        }

        /// <summary>
        /// Left-pads with zeros but never truncates: ToFixedLengthString("42", 4) is "0042", while
        /// a value longer than length comes back unchanged and widens the field.
        /// </summary>
        public static string ToFixedLengthString(string value, int length)
        {
            while (value.Length < length)
                value = "0" + value;
            return value;
        }

        public static string ToFixedLengthString(int value, int length)
        {
            string base_str = value.ToString();
            while (base_str.Length < length)
                base_str = "0" + base_str;
            return base_str;
        }

        /// <summary>
        /// Writes the digit count and then the digits, e.g. 1250 becomes "41250" and 0 becomes "0",
        /// so a reader knows how many digits follow.
        /// </summary>
        public static void AppendDynamicLengthValue(StringBuilder sb, int value)
        {
            int value_length = GetLength(value);
            sb.Append(ToFixedLengthString(value_length, 1));
            if (value_length > 0)
                sb.Append(value);
        }
    }
}
