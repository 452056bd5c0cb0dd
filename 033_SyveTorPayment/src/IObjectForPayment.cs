/*
 * Contract that an item being paid for implements: it gives the allowed payment method types, the
 * checkout fields, the amount and model, tip click handlers, and async hooks that run before and
 * after payment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SyveTor.Payment.Model;

namespace SyveTor.Payment
{
    public interface IObjectForPayment
    {
        List<PaymentMethod.Types> GetPaymentMethodsTypes();

        List<CheckoutField> CheckoutStructure { get; }

        decimal GetPaymentAmount();
        BasePaymentModel GetPaymentModel();

        Task<bool> ExecuteTasksBeforePayment();
        Task<bool> ExecuteTasksAfterPayment();

        bool IsSumEditable();

        bool NeedToShowDot();

        void InitCheckoutStructure();

        /// <summary>
        /// The tip text is passed by ref so the handler can replace the shown value in place.
        /// </summary>
        void TipPercentIncreaseClick(ref string text);

        void TipPercentDecreaseClick(ref string text);

        int DefaultTip { get; }
    }
}
