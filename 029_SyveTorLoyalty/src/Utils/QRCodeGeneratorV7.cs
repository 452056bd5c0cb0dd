/*
 * Builds version-7 QR payloads by putting "70" and an encrypted block of identifiers in front of a
 * full version-5 code for a list of uses, or a version-4 code for a single card. The two parts are
 * encrypted separately, each starting from a zero shift, and the inner code keeps its own prefix
 * and version digit. The single-card helpers mirror those of version 4.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    public class QRCodeGeneratorV7 : QRCodeGenerator
    {
        public static string GenerateQrCode(List<Pending> uses, int multiplier, long timestamp)
        {
            string v7FieldsDataString = GenerateQrCodeV7PrefixFields(uses);
            try
            {
                string encryptedV7Data = QRCodeEncrypterV2.Encrypt(v7FieldsDataString);
                // The version-5 call runs inside this try, so if it throws, the catch calls it
                // again and a repeated failure escapes to the caller.
                return 7 + "0" + encryptedV7Data + QRCodeGeneratorV5.GenerateQrCode(uses, multiplier, timestamp);
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("Can't encrypt QRcode: " + ex);
                return 7 + "0" + v7FieldsDataString + QRCodeGeneratorV5.GenerateQrCode(uses, multiplier, timestamp);
            }
        }

        public static string GenerateBonusCardQrcodeString(int cardId, int amount, int multiplier,
            ValidationInformation validationInformation)
        {
            return GenerateQrCode(1, cardId, validationInformation, amount, 0, multiplier);
        }

        public static string GenerateDiscountCardQrcodeString(int cardId, int discount,
            ValidationInformation validationInformation)
        {
            return GenerateQrCode(2, cardId, validationInformation, 0, discount, 0);
        }

        public static string GeneratePresentCardQrcodeString(int cardId,
            ValidationInformation validationInformation)
        {
            return GenerateQrCode(3, cardId, validationInformation, 0, 0, 0);
        }

        public static string GeneratePayWithPointsQrcodeString(int cardId, int amount, int pointsToSpend, int multiplier, ValidationInformation validationInformation)
        {
            return GenerateQrCode(4, cardId, validationInformation, amount, pointsToSpend, multiplier);
        }

        private static string GenerateQrCode(int cardType, int cardId, ValidationInformation validationInformation, int amount, int discountOrPts, int multiplier)
        {
            // For one card the block is the public id plus the card id, both padded to 9 digits,
            // whatever the card type.
            string v7FieldsDataString = GenerateQrCodeV7PrefixFields(cardId);
            try
            {
                string encryptedV7Data = QRCodeEncrypterV2.Encrypt(v7FieldsDataString);

                // If version 4 rejects a long coupon id, it returns an empty string, leaving only
                // "70" and this block.
                return 7 + "0" + encryptedV7Data + QRCodeGeneratorV4.GenerateQrCode(cardType, cardId, validationInformation, amount, discountOrPts, multiplier);
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("Can't encrypt QRcode: " + ex);
                return 7 + "0" + v7FieldsDataString + QRCodeGeneratorV4.GenerateQrCode(cardType, cardId, validationInformation, amount, discountOrPts, multiplier);
            }
        }

        /// <summary>
        /// The block is the 9-digit public id, then the 9-digit card id of the first present use if
        /// there is one, then nine zeros when the list is a single bonus-card use; other lists get
        /// only the public id, so the block length varies.
        /// </summary>
        private static string GenerateQrCodeV7PrefixFields(List<Pending> uses)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ToFixedLengthString(Engine.Instance.Credentials.PublicId, 9));

            foreach (var use in uses)
            {
                int cardType = GetCardType(use);
                if (cardType == 3)
                {
                    sb.Append(ToFixedLengthString(use.CardId, 9));
                    break;
                }
            }

            if (uses.Count == 1 && GetCardType(uses[0]) == 1)
            {
                sb.Append(ToFixedLengthString(0, 9));
            }

            return sb.ToString();
        }

        private static string GenerateQrCodeV7PrefixFields(int cardId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ToFixedLengthString(Engine.Instance.Credentials.PublicId, 9));
            sb.Append(ToFixedLengthString(cardId, 9));
            return sb.ToString();
        }
    }
}
