/*
 * Substitutes each digit of a numeric string through a fixed ten-entry table with a running shift:
 * the input digit is added to the shift modulo 10 to pick the output symbol, and that sum becomes
 * the next shift. Encrypt resets the shift to zero, so equal inputs give equal outputs, yet each
 * symbol depends on all earlier digits.
 */
namespace SyveTor.Loyalty.Utils
{
    public class QRCodeEncrypterV2
    {
        private static readonly char[] EncodingTable = new[] {'5', '2', '7', '8', '4', '1', '0', '6', '3', '9'};

        private static int _encryptingTableShift;

        private static char EncodeSymbol(char src)
        {
            int srcInt = src - '0';
            int shiftedValue = GetRoundSum(_encryptingTableShift, srcInt);
            char encryptedSymbol = EncodingTable[shiftedValue];
            _encryptingTableShift = GetRoundSum(_encryptingTableShift, srcInt);
            return encryptedSymbol;
        }

        /// <summary>
        /// Modulo-10 addition for two digits, e.g. 7 + 5 = 12 gives 2.
        /// </summary>
        private static int GetRoundSum(int a, int b)
        {
            int sum = a + b;
            if (sum <= 9)
                return sum;
            return sum - 10;
        }

        public static string Encrypt(string srcString)
        {
            char[] srcChars = srcString.ToCharArray();
            var sb = new System.Text.StringBuilder(srcChars.Length);
            _encryptingTableShift = 0;
            foreach (var t1 in srcChars)
            {
                sb.Append(EncodeSymbol(t1));
            }
            return sb.ToString();
        }
    }
}
