/*
 * Holds helpers for payment input. They parse spaced amount strings, validate card number, expiry
 * and CVV entries, and check expiry dates against LpDateTime.Now. ValidateCardInputInformation
 * calls the Luhn check, BankCard.GetBankCardByNumber and IsCorrectExpirationDate, which relies on
 * ParseDayMonth.
 */
using System;
using System.Globalization;
using System.Linq;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using SyveTor.Texts;

namespace SyveTor.Payment.Utils
{
    public static class PaymentUtils
    {
        public static decimal GetSumFromDigitsString(this string digits)
        {
            // Spaces are stripped before the invariant-culture parse, so "1 234.50" becomes
            // 1234.50.
            digits = digits.Replace(" ", "");
            return Convert.ToDecimal(digits, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The method runs every check and does not stop at the first failure. A field can get
        /// several showErrorAction calls, and the result is false if any check failed.
        /// </summary>
        public static bool ValidateCardInputInformation(string pan, string date, string cvv, Action<string, InputBankCardErrorType> showErrorAction)
        {
            var valid = true;
            // An empty PAN fails the Luhn check and then the blank check as well, so it reports
            // two errors.
            if (!LuhnCheck(pan.Replace(" ", "")))
            {
                showErrorAction(I18N.CREDIT_CARD_INCORRECT_DATE, InputBankCardErrorType.BankCardPanError);
                valid = false;
            }

            if (string.IsNullOrWhiteSpace(pan))
            {
                showErrorAction(I18N.CREDIT_CARD_NUMBER, InputBankCardErrorType.BankCardPanError);
                valid = false;
            }
            pan = pan.Replace(" ", "");
            // A length from 1 to 11 digits is too short. Exactly 12 digits skips the brand length
            // checks below.
            if (pan.Length < 12 && pan.Length > 0)
            {
                showErrorAction(I18N.CREDIT_CARD_NUMBER_TOO_SHORT, InputBankCardErrorType.BankCardPanError);
                valid = false;
            }
            // For an interval brand the length may be anywhere from MinLength to MaxLength.
            // Otherwise it must equal one of the two. With 16 and 19, a 17-digit number fails.
            if (pan.Length > 12)
            {
                var card = BankCard.GetBankCardByNumber(pan);
                if (card.IsInterval)
                {
                    if (pan.Length < card.MinLength || pan.Length > card.MaxLength)
                    {
                        showErrorAction(I18N.CREDIT_CARD_INCORRECT_CHECKSUM, InputBankCardErrorType.BankCardPanError);
                        valid = false;
                    }
                }
                else if (pan.Length != card.MinLength && pan.Length != card.MaxLength)
                {
                    showErrorAction(I18N.CREDIT_CARD_INCORRECT_CHECKSUM, InputBankCardErrorType.BankCardPanError);
                    valid = false;
                }
            }
            // The date must be exactly five characters and contain a slash, as in "07/27".
            var dateShapeValid = !string.IsNullOrWhiteSpace(date) && date.Contains("/") && date.Length == 5;
            if (!dateShapeValid)
            {
                showErrorAction(I18N.CREDIT_CARD_INCORRECT_DATE, InputBankCardErrorType.BankCardDateError);
                valid = false;
            }
            if (string.IsNullOrWhiteSpace(cvv) || cvv.Length < 3 || cvv.Length > 4)
            {
                showErrorAction(I18N.CREDIT_CARD_INCORRECT_DATE, InputBankCardErrorType.BankCardCvvError);
                valid = false;
            }

            // The expiry is parsed only after the shape check passes, so ParseDayMonth gets a
            // slash it can split on.
            if (dateShapeValid && !IsCorrectExpirationDate(date, out var errorMessage))
            {
                showErrorAction(errorMessage, InputBankCardErrorType.BankCardDateError);
                valid = false;
            }

            return valid;
        }

        public static bool IsCorrectExpirationDate(string date, out string errorMessage)
        {
            // The error text is set up front so every false return carries it. It is cleared only
            // on success.
            errorMessage = I18N.CREDIT_CARD_INCORRECT_DATE;

            var parse = ParseDayMonth(date, out var month, out var year);

            if (!parse || !int.TryParse(month, out var monthNumber) || !int.TryParse(year, out var yearNumber))
            {
                return false;
            }

            if (monthNumber > 12 || monthNumber <= 0)
            {
                return false;
            }

            // A card stays valid through its expiry month. In March 2027, "02/27" is rejected and
            // "03/27" passes.
            var moreYear = LpDateTime.Now.Year > yearNumber;
            var moreMonth = LpDateTime.Now.Year >= yearNumber && LpDateTime.Now.Month > monthNumber;

            if (moreYear || moreMonth)
            {
                return false;
            }

            errorMessage = string.Empty;
            return true;
        }

        private static bool LuhnCheck(string creditCardNumber)
        {
            if (string.IsNullOrWhiteSpace(creditCardNumber))
            {
                return false;
            }

            // Only digits are kept, and they are read from the right. Every second digit is
            // doubled, and e/10+e%10 sums the digits of each product, so 8 gives 16 and then 7.
            // The total must be a multiple of 10.
            var v = creditCardNumber.ToCharArray().Where(e => e >= '0' && e <= '9').Reverse().Select((e, i) => (e - 48) * ((i % 2 == 0) ? 1 : 2)).Select(e => e / 10 + e % 10).Sum() % 10;

            return v == 0;
        }

        /// <summary>
        /// Splits on the first slash and prefixes "20" to the year part, so "07/27" gives "07" and
        /// "2027". Without a slash it returns false and both outputs stay empty.
        /// </summary>
        public static bool ParseDayMonth(string date, out string month, out string year)
        {
            month = "";
            year = "";
            if (date.Contains("/"))
            {
                month = date.Split('/')[0];
                year = "20" + date.Split('/')[1];
                return true;
            }
            return false;
        }
    }
}
