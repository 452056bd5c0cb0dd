/*
 * Turns amounts into display strings using the partner's currency settings read from
 * PartnerModule.Instance. DotFormat builds the number: grouping, two or three decimals, and a
 * leading zero before a bare decimal separator. The string FormatAmount then wraps that number in
 * the currency format. Both paths end in RemoveTrailingZeroesIfNeeded, which strips zero decimals
 * when the partner asks for it. Separators come from the partner's specific price format if one
 * applies, else from the invariant culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;

namespace SyveTor.Partner.Utils
{
    public static class Formatter
    {
        private static bool IsHideZeroesForCurrency => PartnerModule.Instance.IsHideTrailingZeroesForCurrency();

        public static string FormatAmount(int amount)
        {
            return FormatAmount((decimal)amount);
        }

        public static string FormatAmountPoints(int amount)
        {
            // Points are whole numbers: "#,0" rounds away decimals and skips currency and zero
            // trimming.
            return DotFormat((decimal)amount, isDiscount: false, isGift: true);
        }

        public static string FormatAmount(double amount)
        {
            return FormatAmount((decimal)amount);
        }

        public static string FormatAmount(string amount)
        {
            // Without a module or a currency format, the amount string comes back untouched.
            if (PartnerModule.Instance?.CurrencyFormat == null)
            {
                return amount;
            }

            var formattedAmount = "";
            var currencyFormat = PartnerModule.Instance.CurrencyFormat;
            if (currencyFormat.Contains(" "))
            {
                // Ordinary spaces in the format become non-breaking spaces, so the symbol stays on
                // the same line as the number. Spaces inside the amount itself are not changed.
                currencyFormat = currencyFormat.Replace(' ', '\u00A0');
            }

            if (!Regex.IsMatch(currencyFormat, "\\p{IsArabic}"))
            {
                formattedAmount = string.Format(currencyFormat, amount);
            }
            else
            {
                var leftToRightMark = '\u200E'.ToString();
                // For Arabic formats, {0} is filled with a left-to-right mark and the amount is
                // appended as {1} after another mark.
                formattedAmount = string.Format(currencyFormat + leftToRightMark + "{1}", leftToRightMark, amount);
            }

            return formattedAmount.RemoveTrailingZeroesIfNeeded();
        }

        private static string DotFormat(decimal amount, bool isDiscount, bool isGift = false)
        {
            var numberFormatInfo = GetCurrentNumberFormatInfo();
            
            var result = string.Empty;
            var isThreeDigitCurrency = PartnerModule.Instance?.IsThreeDigitCurrency ?? false;

            if (isGift)
            {
                return amount.ToString("#,0", numberFormatInfo);
            }

            // Three-digit currencies always show three decimals. A discount gets two decimals plus
            // a literal "0", so 1.5 gives "1.500".
            if (isDiscount & isThreeDigitCurrency)
            {
                result = $"{amount.ToString("#,#.00", numberFormatInfo)}0";
            }
            else if (!isDiscount & isThreeDigitCurrency)
            {
                result = $"{amount.ToString("#,#.000", numberFormatInfo)}";
            }
            else
            {
                result = $"{amount.ToString("#,#.00", numberFormatInfo)}";
            }

            // "#,#" drops the integer zero, so 0.5 formats as ".50". The zero is put back to give
            // "0.50", and the same is done after a minus sign for negatives.
            if (result.StartsWith(numberFormatInfo.NumberDecimalSeparator))
            {
                result = result.Insert(0, "0");
            }

            if (result.StartsWith("-" + numberFormatInfo.NumberDecimalSeparator))
            {
                result = result.Insert(1, "0");
            }

            return result.RemoveTrailingZeroesIfNeeded();
        }

        /// <summary>
        /// Formats the number first. The string overload then adds the currency when a format
        /// exists.
        /// </summary>
        public static string FormatAmount(decimal amount, bool isDiscount = false)
        {
            var formattedStringAmount = DotFormat(amount, isDiscount, false);

            if (PartnerModule.Instance.CurrencyFormat == null)
            {
                return formattedStringAmount;
            }
            return FormatAmount(formattedStringAmount);
        }

        public static string FormatAmountForDiscount(decimal amount)
        {
            return DotFormatForDiscount(amount);
        }
        
        public static string RemoveSpaces(this string amount)
        {
            return amount.Replace(" ", String.Empty);
        }

        /// <summary>
        /// Always uses a dot for decimals and a space for grouping, with two decimals, so 1234.5
        /// gives "1 234.50". No currency or zero trimming is applied.
        /// </summary>
        private static string DotFormatForDiscount(decimal amount)
        {
            var numberFormatInfo = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            numberFormatInfo.NumberGroupSeparator = " ";
            var result = amount.ToString("#,#.00", numberFormatInfo);
            if (result.StartsWith(numberFormatInfo.NumberDecimalSeparator))
            {
                result = result.Insert(0, "0");
            }

            return result;
        }

        private static string RemoveTrailingZeroesIfNeeded(this string priceString)
        {
            var isNeededToApplySpecificPriceFormat = PartnerModule.Instance.IsNeededToApplySpecificPriceFormat(out var specifDec, out var specifGroup);
            var specifDecimal = specifDec ?? ".";

            // Strings without the decimal separator are returned unchanged, so "100" is not
            // trimmed to "1". Otherwise all trailing zeros and then the separator are removed:
            // "12.50" becomes "12.5", and "12.00" becomes "12".
            return !IsHideZeroesForCurrency || !priceString.Contains(specifDecimal)
                       ? priceString
                       : priceString.TrimEnd(new[] { '0' }).TrimEnd(new[] { specifDecimal.First() });
        }

        private static NumberFormatInfo GetCurrentNumberFormatInfo()
        {
            // The invariant culture's NumberFormatInfo is read-only, so it is cloned before the
            // separators are overridden.
            var numberFormatInfo = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            var isNeededToApplySpecificPriceFormat = PartnerModule.Instance.IsNeededToApplySpecificPriceFormat(out var specifDec, out var specifGroup);

            if (isNeededToApplySpecificPriceFormat)
            {
                numberFormatInfo.NumberDecimalSeparator = specifDec;
                numberFormatInfo.NumberGroupSeparator = specifGroup;
            }

            return numberFormatInfo;
        }
    }
}
