/*
 * Checkout view contract: refresh one CheckoutField's value, choose a payment method and update
 * the payment button text.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using SyveTor.Payment.Model;

namespace TorriDor.Droid.Modules.PaymentProcessing
{
    public interface IViewCheckout
    {
        void UpdateCheckoutFieldValue(CheckoutField field);
        void SelectPaymentMethod();
        void UpdatePaymentButtonText();
    }
}
