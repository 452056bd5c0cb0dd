/*
 * Enumerates the five presentation kinds a card code may take.
 */
namespace SyveTor.Loyalty.Model
{
    public enum QrCodeType
    {
        QrCode, QrCodeWithDigits, QrCodeWithDigitsOnline, Placeholder, Digital
    }
}
