/*
 * Runs a payment for the NetworkAE gate type through a web page opened in the app; this gate
 * cannot add cards and needs a sales outlet id. Pay fetches enroll settings, opens the gate URL,
 * and then waits on GatePayHandler. Meanwhile, WillRedirectBeHandled reports Success once a
 * redirect reaches RedirectUrl, and otherwise shows or hides the loading indicator based on the
 * page text. After the wait, the payment object's pre-payment actions run before MakePayment.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;
using SyveTor.Payment.Model;
using SyveTor.Texts;

namespace SyveTor.Payment.Gates.NetworkAEGate
{
    /// <summary>
    /// Payment Gate Process for NetworkAE
    /// </summary>
    public class NetworkAE : BaseGate
    {
        /// <summary>
        /// Constructor for NetworkAE
        /// </summary>
        public NetworkAE() : base(GateType.NetworkAE)
        {
        }

        public override bool IsSupportAddCard => false;

        public override bool IsRequiredSalesOutletId => true;

        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            if (string.IsNullOrWhiteSpace(url))
                return HandleState.Default;

            // This is a substring match, so a longer path or a query string after RedirectUrl
            // still counts as finished.
            if (url.Contains(RedirectUrl))
                return HandleState.Success;


            if (html != null)
            {
                // Wait or auto-submit texts, or the secure transaction page without the currency
                // choice, get the do-not-close indicator; any other page hides it.
                if (html.Contains("DO NOT click back/refresh button till you see a transaction completed")
                    || html.Contains("Click the Submit button below to continue.")
                    || (url.Contains("https://uat-neo.network.ae/direcpay/secure/paymenttxnservlet.jsp") &&
                        !html.Contains("Please select the currency you would want to pay in")))
                {
                    PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.DONT_CLOSE_APP_DURING_PAY);
                }
                else
                {
                    PaymentModule.Instance.Controller.HideLoadingIndicator();
                }
            }

            // Only the RedirectUrl match reports Success; toggling the indicator does not change
            // the handling.
            return HandleState.Default;
        }

        /// <summary>
        /// Pay Money Using Gateway
        /// </summary>
        /// <returns>True if success process will be completed without Errors</returns>
        internal override async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            // This check sits before the try, so the finally block, which uses the controller,
            // never runs with it null.
            if (PaymentModule.Instance.Controller == null)
                throw new Exception("Cannot make payment for " + Type + " because no controller");

            InitPayHandler();

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);


                // A false result ends the payment with a server-error message, and finally still
                // hides the indicator.
                if (!await PaymentModule.Instance.GetEnrollSettings(false, false))
                {
                    LpLogger.LOG_E("Cannot open web page for gate " + Type + " because PrepareOpeningUrl has returned false");
                    PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR);
                    return false;
                }

                PaymentModule.Instance.Controller.HideLoadingIndicator();

                PaymentModule.Instance.Controller.OpenPaymentWebPage(Url, Method.GET);

                await GatePayHandler.WaitAsync();
                // A canceled handler returns false without showing any message.
                if (GatePayHandler.IsCanceled)
                    return false;

                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                // When isHandled is true, the payment object already dealt with the failure, so
                // the generic message appears only otherwise.
                var (success, isHandled) = await PaymentModule.Instance.PaymentIntent.PaymentObject.OnPrePaymentActions();
                if (!success)
                {
                    if (!isHandled)
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                    return false;
                }

                return await PaymentModule.Instance.MakePayment();
            }
            catch (Exception e)
            {
                // Any exception, including one from the wait or the server calls, becomes false
                // instead of propagating.
                LpLogger.LOG_E(GetType().Name + " Pay", e);
                return false;
            }
            finally
            {
                // This runs on every exit from the try, including early returns.
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                StopPay();
            }
        }

        protected override void ResetPaymentState()
        {
        }

        internal override Task OnAddCard(bool isSbpCard)
        {
            return Task.CompletedTask;
        }
    }
}
