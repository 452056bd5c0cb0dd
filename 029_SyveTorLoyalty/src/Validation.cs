/*
 * Holds the result of validating a present: the present together with its QR code text, hint, QR
 * code type and digital validation code, all set by the constructor and read-only afterwards.
 */
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty
{
    public class Validation
    {
        public Present Present { get; private set; }
        public string QrCodeString { get; private set; }
        public string QrCodeHint { get; private set; }
        public QrCodeType QrCodeType { get; private set; }
        public string DigitalValidationCode { get; private set; }

        public Validation(Present present, string qrCodeString, string qrCodeHint, QrCodeType qrCodeType,
            string digitalValidationCode)
        {
            Present = present;
            QrCodeString = qrCodeString;
            QrCodeHint = qrCodeHint;
            QrCodeType = qrCodeType;
            DigitalValidationCode = digitalValidationCode;
        }
    }
}
