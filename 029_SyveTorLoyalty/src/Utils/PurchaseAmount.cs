/*
 * Holds a purchase sum as an integer scaled by a multiplier, so 12.50 with multiplier 100 is
 * stored as 1250. ParseSum turns text into that integer, and IncreaseCurrencyRanc, which ToString
 * uses, formats it back through Formatter.
 */
using System;
using SyveTor.Partner.Utils;

namespace SyveTor.Loyalty.Utils
{
    public class PurchaseAmount
    {
        public readonly int Amount;
        public readonly int Multiplier;

        public PurchaseAmount(string sumString, int multiplier)
        {
            Amount = ParseSum(sumString, multiplier);
            Multiplier = multiplier;
        }

        public PurchaseAmount(int amount, int multiplier)
        {
            this.Amount = amount;
            this.Multiplier = multiplier;
        }

        public override string ToString()
        {
            return IncreaseCurrencyRanc(Amount, Multiplier);
        }

        public static string IncreaseCurrencyRanc(int number, int multiplier)
        {
            if (multiplier <= 0)
            {
                return number.ToString();
            }
            // Splits the value into whole units and remainder: 1250/100 gives main 12 and rank 50,
            // printed as "12.50"; 1205 gives rank 5, formatted as the float 12.05; 1200 goes to
            // FormatAmountPoints(12).
            int rank = number % multiplier;
            int main = number / multiplier;
            if (rank == 0)
            {
                return Formatter.FormatAmountPoints(main);
            }
            if (rank < 10)
            {
                return Formatter.FormatAmount(main + (float)rank/multiplier);
            }
            return main + "." + rank;
        }

        public static int ParseSum(string sum, int multiplier)
        {
            try
            {
                // With multiplier 1 the text is read as a number and the cast drops any fraction;
                // every parse failure is rethrown below as ArgumentException carrying the original
                // exception text.
                if (multiplier == 1)
                {
                    sum = sum.Replace('.', ',');
                    return (int) double.Parse(sum);
                }
                sum = sum.Replace(',', '.');
                int separatorPos = sum.IndexOf('.');
                if (separatorPos == -1)
                {
                    return int.Parse(sum)*multiplier;
                }
                // Fraction digits are used as they stand, keeping at most two: with multiplier
                // 100, "12.345" gives 1234, ".5" has main 0, and "12." reads the fraction as 0.
                int main = int.Parse(separatorPos == 0 ? "0" : sum.Substring(0, separatorPos));
                string ranc = separatorPos == sum.Length - 1 ? "0" : sum.Substring(separatorPos + 1);
                if (ranc.Length > 2)
                {
                    ranc = ranc.Substring(0, 2);
                }
                int rank = int.Parse(ranc);
                // A single fraction digit means tenths, so "12.5" becomes rank 50 and total 1250
                // rather than 1205.
                if (rank < 10 && ranc.Length == 1)
                {
                    rank = rank*10;
                }
                return main*multiplier + rank;
            }
            catch (Exception e)
            {
                throw new ArgumentException("Invalid sum format: (" + sum + ") :" + e);
            }
        }
    }
}
