/*
 * Builds a version-4 QR payload for a single card use. The four public helpers fix the card type
 * code and which of amount, discount or points, and multiplier apply. GenerateQrCode checks the
 * coupon id, encrypts the digit string from GenerateQrCodeDataFields, and prefixes the result with
 * the model's QR prefix and the digit 4.
 */
using System;
using System.Text;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    public class QRCodeGeneratorV4 : QRCodeGenerator
    {
        public static string GenerateBonusCardQrcodeString(int cardId, int amount, int multiplier,
            ValidationInformation validationInformation)
        {
            return GenerateQrCode(1, cardId, validationInformation, amount, 0, multiplier);
        }

        public static string GenerateDiscountCardQrcodeString(int cardId, int discount,
            ValidationInformation validationInformation)
        {
            // Discount cards carry the discount in the discountOrPts field and send amount and
            // multiplier as 0.
            return GenerateQrCode(2, cardId, validationInformation, 0, discount, 0);
        }

        public static string GeneratePresentCardQrcodeString(int cardId,
            ValidationInformation validationInformation)
        {
            return GenerateQrCode(3, cardId, validationInformation, 0, 0, 0);
        }

        public static string GeneratePayWithPointsQrcodeString(int cardId, int amount, int pointsToSpend, int multiplier,
            ValidationInformation validationInformation)
        {
            return GenerateQrCode(4, cardId, validationInformation, amount, pointsToSpend, multiplier);
        }

        public static string GenerateQrCode(int cardType, int cardId, ValidationInformation validationInformation,
            int amount, int discountOrPts, int multiplier)

        {
            // The coupon id fills a fixed 10-digit field below, so a longer id would shift every
            // later field; such a call returns an empty string instead.
            if (validationInformation.ClientCouponId.ToString().Length > 10)
            {
                LpLogger.LOG_E(
                    "WARNING!!! ClientCouponId contains more then 10 symbols in V4 coupons generating library! Report immediately to PLAT!");
                return string.Empty;
            }
            
            string fieldsDataString = GenerateQrCodeDataFields(cardType, cardId, validationInformation, amount,
                discountOrPts,
                multiplier);
            try
            {
                string encryptedString = QRCodeEncrypterV2.Encrypt(fieldsDataString);
                return LoyaltyModule.Instance.Model.QrCodePrefix + 4 + encryptedString;
            }
            catch (Exception ex)
            {
                // If encryption throws, the plain digit string is returned with only the version
                // digit and without the model prefix.
                LpLogger.LOG_E("Can't encrypt QRcode: " + ex);
                return 4 + fieldsDataString;
            }
        }

        private static string GenerateQrCodeDataFields(int cardType, int cardId,
            ValidationInformation validationInformation, int amount, int discountOrPts, int multiplier)
        {
            StringBuilder sb = new StringBuilder();

            // Field order is type (1), partner id (6), server id (1) and public id (9), then the
            // card id as a length digit plus digits; e.g. card id 42 gives "242".
            sb.Append(ToFixedLengthString(cardType, 1));
            sb.Append(ToFixedLengthString(Engine.Instance.Configuration.PartnerId, 6));
            sb.Append(ToFixedLengthString(validationInformation.ServerId, 1));
            sb.Append(ToFixedLengthString(Engine.Instance.Credentials.PublicId, 9));
            int cardIdLength = GetLength(cardId);
            sb.Append(ToFixedLengthString(cardIdLength, 1));
            if (cardIdLength > 0)
                sb.Append(cardId);
            // The coupon id is zero-padded to 10 digits; amount and discount or points then follow
            // as length-prefixed values, with zero written as a lone "0".
            sb.Append(ToFixedLengthString(validationInformation.ClientCouponId.ToString(), 10));
            int amountLength = GetLength(amount);
            sb.Append(ToFixedLengthString(amountLength, 1));
            if (amountLength > 0)
                sb.Append(amount);
            int discountOrPtsLength = GetLength(discountOrPts);
            sb.Append(ToFixedLengthString(discountOrPtsLength, 1));
            if (discountOrPtsLength > 0)
                sb.Append(discountOrPts);
            sb.Append(ToFixedLengthString(GetMultiplierId(multiplier), 1));
            string timeStamp = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow).ToString();
            // The millisecond timestamp loses its last five digits, so it changes once per 100
            // seconds; e.g. 1234567890123 becomes 12345678.
            sb.Append(timeStamp.Substring(0, timeStamp.Length - 5));
            return sb.ToString();
        }
    }
}
