using System;

namespace SyveTor.Payment.Model
{
    /// <summary>
    /// The method chosen for a payment; for a bank card, CardId is the saved card's id.
    /// </summary>
    [Serializable]
    public class PaymentMethod
    {
        public PaymentMethodType PaymentMethodType { get; }

        public int CardId { get; set; }

        public PaymentMethod(PaymentMethodType paymentMethodType)
        {
            PaymentMethodType = paymentMethodType;
        }

        public string PaymentTypeStr => PaymentMethodType.GetStringRepresentation();

        public bool IsOffline()
        {
            return PaymentMethodType.IsOffline();
        }
    }
}
