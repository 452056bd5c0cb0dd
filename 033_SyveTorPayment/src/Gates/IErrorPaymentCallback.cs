/*
 * Lets Pay's caller take the server's error message instead of default handling.
 */
namespace SyveTor.Payment.Gates
{
    public interface IErrorPaymentCallback
    {
        void OnErrorPayment(string errorMessage);
    }
}
