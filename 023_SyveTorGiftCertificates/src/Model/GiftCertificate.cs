/*
 * Holds a gift card number together with a masked form for display. The constructor derives every
 * other value from the number passed in, and FormattedNumber puts the localized gift card label in
 * front of the mask.
 */
using System;
using static SyveTor.GiftCertificates.Utils.GiftCertificatesTexts;

namespace SyveTor.GiftCertificates.Model
{
    [Serializable]
    public class GiftCertificate
    {
        private string _numberWithoutFormat;

        public string Number { get; set; }

        public string Mask { get; set; }

        public string NumberWithoutFormat
        {
            set { _numberWithoutFormat = value; }
        }

        public GiftCertificate(string number)
        {
            Number = number;
            // Substring throws if the number has fewer than four characters, so "1234-5678" gives
            // the mask "•••• 5678".
            String cardNumberlast4Digits = number.Substring(number.Length - 4, 4);
            Mask = "•••• " + cardNumberlast4Digits;
            // Strips dashes, so "1234-5678" is stored as "12345678"; the property is write-only.
            NumberWithoutFormat = number.Replace("-", "");
        }

        public string FormattedNumber
        {
            get
            {
                return GIFT_CARD + " " + Mask;
            }
        }
    }
}
