using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Model;

namespace SyveTor.Payment
{
    /// <summary>
    /// What is being paid for (an order, a donation...): the amount, what the payment server
    /// needs about it, and what happens before and after the payment.
    /// </summary>
    public interface IPaymentObject
    {
        PaymentPurposeType PaymentType { get; }

        string SalesOutletId { get; }

        decimal Total { get; set; }

        /// <summary>
        /// Writes the object's own fields into the "handler" object of the make-payment request.
        /// </summary>
        void AddMakePaymentRequest(JObject jObject);

        List<PaymentMethodType> GetAvailablePaymentMethods();

        /// <summary>
        /// Item1: whether the payment may go on; Item2: whether a connection problem message
        /// was already shown.
        /// </summary>
        Task<(bool, bool)> OnPrePaymentActions();

        Task OnMakePaymentCompleted();

        void OnMakePaymentFailed(string message, bool wasLpConnectionProblemsMessageShown, IErrorPaymentCallback errorPaymentCallback = null, bool isPostponedMessageNeeded = false);

        void OnBankCardAdded();
    }
}
