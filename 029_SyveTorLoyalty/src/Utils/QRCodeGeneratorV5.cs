/*
 * Builds a version-5 QR payload covering several card uses at once: a shared header from the first
 * use and the engine credentials, then one record per use. The digits are encrypted and prefixed
 * with the model's QR prefix and the digit 5; if encryption throws, the plain digits are returned
 * after just the 5.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    public class QRCodeGeneratorV5 : QRCodeGenerator
    {
        public static string GenerateQrCode(List<Pending> uses, int multiplier, long timestamp)
        {
            string fieldsDataString = GenerateQrCodeDataFields(uses, multiplier, timestamp);
            try
            {
                string encryptedString = QRCodeEncrypterV2.Encrypt(fieldsDataString);
                return LoyaltyModule.Instance.Model.QrCodePrefix + 5 + encryptedString;
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("Can't encrypt QRcode: " + ex);
                return 5 + fieldsDataString;
            }
        }

        private static string GenerateQrCodeDataFields(List<Pending> uses, int multiplier, long timestamp)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ToFixedLengthString(Engine.Instance.Configuration.PartnerId, 6));
            // Only the first use supplies the server id; an empty list throws here, before the try
            // block, so the exception reaches the caller.
            Pending firstUse = uses[0];
            sb.Append(ToFixedLengthString(firstUse.ValidationInfo.ServerId, 1));
            sb.Append(ToFixedLengthString(Engine.Instance.Credentials.PublicId, 9));
            sb.Append(ToFixedLengthString(GetMultiplierId(multiplier), 1));
            // Unlike version 4, the timestamp is passed in and kept whole, padded to 13 digits,
            // and the use count takes two digits.
            sb.Append(ToFixedLengthString(timestamp.ToString(), 13));
            sb.Append(ToFixedLengthString(uses.Count, 2));

            foreach (var use in uses)
            {
                int cardType = GetCardType(use);
                sb.Append(ToFixedLengthString(cardType, 1));
                AppendDynamicLengthValue(sb, use.CardId);
                // Each record is a type digit and a length-prefixed card id; bonus adds amount,
                // discount adds amount and discount, pay-with-points adds amount and points spent,
                // and a present (type 3) adds nothing more.
                switch (cardType)
                {
                    case 1:
                    {
                        AppendDynamicLengthValue(sb, use.Amount);
                        break;
                    }
                    case 2:
                    {
                        AppendDynamicLengthValue(sb, use.Amount);
                        AppendDynamicLengthValue(sb, use.Discount);
                        break;
                    }
                    case 4:
                    {
                        AppendDynamicLengthValue(sb, use.Amount);
                        AppendDynamicLengthValue(sb, use.PointsSpent);
                        break;
                    }
                }
            }
            return sb.ToString();
        }
    }
}
