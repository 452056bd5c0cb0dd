/*
 * Runs the FreedomPayCis card-enrolment and payment flows on the shared payment module, following
 * the same sequence as Fondy. OnAddCard and Pay clear their flags, open a payment web page and
 * await GatePayHandler. While the page is open, WillRedirectBeHandled reads each redirect's HTML
 * for an "accepted" value. Only _paymentAccepted decides the outcome: either the card is loaded
 * and selected or the payment is completed, or a failure message is posted after a delay.
 * ResetPaymentState clears TransactionId, and both flows call StopPay in their finally blocks.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Texts;
using SyveTor.Core.Logger;
using Newtonsoft.Json;
using SyveTor.Core.Modules;

namespace SyveTor.Payment.Gates.FreedomPayCisGate
{
    public class FreedomPayCis : BaseGate
    {
        /// <summary>
        /// True when the last redirect that had both a URL and HTML held a recognised accepted
        /// value.
        /// </summary>
        private bool _isAcceptedParsed = false;
        /// <summary>
        /// The outcome both flows act on. It changes only when a recognised reply arrives, so a
        /// later redirect without one keeps the earlier result.
        /// </summary>
        private bool _paymentAccepted = false;

        public override bool IsRequiredSalesOutletId => true;
        

        public FreedomPayCis() : base(GateType.FreedomPayCis)
        {
        }

        protected override void ResetPaymentState()
        {
            // Only TransactionId is cleared here; the two flags are cleared when each flow starts.
            TransactionId = null;
        }

        internal override async Task OnAddCard(bool isSbpCard)
        {
            _isAcceptedParsed = false;
            _paymentAccepted = false;

            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type + " because no controller");
            }
            
            // The handler is prepared only after the controller check, and the finally block below
            // calls StopPay on every later exit, including cancel and failure.
            InitPayHandler();

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
                // A false result logs an error and shows the generic failure message rather than a
                // server-error text.
                var result = await PaymentModule.Instance.GetEnrollSettings(false, false);
                PaymentModule.Instance.Controller.HideLoadingIndicator();

                if (result)
                {
                    // Async 
                    PaymentModule.Instance.Controller.OpenPaymentWebPage(Url, Method.GET);
                    await GatePayHandler.WaitAsync();

                    if (GatePayHandler.IsCanceled)
                    {
                        return;
                    }

                    // Only the accepted flag is checked: "accepted":true reloads the cards and
                    // selects the new one, while "accepted":false or no recognised reply leads to
                    // the delayed not-added message.
                    if (_paymentAccepted)
                    {
                        PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
                        await PaymentModule.Instance.GetCardsAndSelectNew();
                        PaymentModule.Instance.Controller.HideLoadingIndicator();
                    }
                    else
                    {
                        //Danger: sometime RedirectUrl called before web browser closing, so we need to wait a little.
                        Task.Delay(TimeSpan.FromSeconds(1))
                            .ContinueWith((task) =>
                                {
                                    PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_CARD_WAS_NOT_ADDED);
                                }
                            );
                    }
                }
                else
                {
                    LpLogger.LOG_E(
                        "Cannot open web page for gate " + Type + " because GetEnrollSettings() has returned false"
                    );
                    PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, the loading indicator is hidden and the user sees a failure message.
                LpLogger.LOG_E(GetType().Name + " OnAddCard", ex);
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
            }
            finally
            {
                StopPay();
            }
        }

        /// <summary>
        /// Follows the same steps as Fondy's Pay: pre-payment actions, a direct charge, then a 3-D
        /// Secure page when the server returns a link. Returns true only for Success, Duplicate or
        /// an accepted redirect reply.
        /// </summary>
        internal override async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            _isAcceptedParsed = false;
            _paymentAccepted = false;

            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type + " because no controller");
            }

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
                var prePaymentActionResult = await PaymentModule.Instance.PaymentIntent.PaymentObject.OnPrePaymentActions();
                var isSuccess = prePaymentActionResult.Item1;
                var isConnectionProblemsMessageWasShown = prePaymentActionResult.Item2;

                if (!isSuccess)
                {
                    if (!isConnectionProblemsMessageWasShown)
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                    }

                    return false;
                }

                // The handler is prepared only after the pre-payment step succeeds and just before
                // the charge request.
                InitPayHandler();
                
                var makePaymentResponse = await PaymentModule.Instance.MakePaymentWith3DsLink();

                if (makePaymentResponse != null)
                {
                    // No link means the status is final. Success and Duplicate complete the
                    // payment; anything else resets the unique payment id and passes the server
                    // message to OnMakePaymentFailed.
                    if (makePaymentResponse.The3DsLink == null)
                    {
                        await PaymentModule.Instance.SaveAsync();

                        switch (makePaymentResponse.Status)
                        {
                            case PaymentStatus.Success:
                                LpLogger.LOG_I("Success status for make-payment");
                                await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                                return true;

                            case PaymentStatus.Duplicate:
                                LpLogger.LOG_W("Duplicate status for make-payment!!! Check if everything is Ok.");
                                await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();

                                return true;

                            default:
                                LpLogger.LOG_I("Not Success or Duplicate status for make-payment");
                                PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                                PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(
                                    makePaymentResponse.Message, isConnectionProblemsMessageWasShown);
                                return false;
                        }
                    }

                    // Async
                    PaymentModule.Instance.Controller.HideLoadingIndicator();
                    // The indicator is hidden so the page is visible; the link supplies the page's
                    // URL and HTTP method.
                    PaymentModule.Instance.Controller.OpenPaymentWebPageHtml(null,
                        makePaymentResponse.The3DsLink.Url, makePaymentResponse.The3DsLink,
                        makePaymentResponse.The3DsLink.Method);

                    await GatePayHandler.WaitAsync();

                    if (GatePayHandler.IsCanceled)
                    {
                        return false;
                    }

                    PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
                    // The payment is saved after the page closes, whatever the outcome.
                    await PaymentModule.Instance.SaveAsync();

                    if (_paymentAccepted)
                    {
                        await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                    }
                    else
                    {
                        PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                        //Danger: sometime RedirectUrl called before web browser closing, so we need to wait a little.
                        Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith((task) =>
                        {
                            PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(
                                I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, isConnectionProblemsMessageWasShown);
                        });
                    }

                    // True exactly when OnMakePaymentCompleted was called in the branch above.
                    return _paymentAccepted;
                }
                
                return false;
            }
            catch (Exception ex)
            {
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                LpLogger.LOG_E(GetType().Name + " Pay", ex);
                return false;
            }
            finally
            {
                StopPay();
                PaymentModule.Instance.Controller.HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Needs both a non-blank URL and non-empty HTML; otherwise it logs and returns Default
        /// without touching the flags. Example: {"accepted":false} sets parsed=true and
        /// accepted=false, resets the payment id and returns Success. HTML containing both strings
        /// counts as accepted, the opposite of Fondy's rule.
        /// </summary>
        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrEmpty(html))
            {
                LpLogger.LOG_D("WillRedirectBeHandled: Получили URL редиректа: " + url);
                _isAcceptedParsed = html.Contains("\"accepted\":true") || html.Contains("\"accepted\":false");

                if (_isAcceptedParsed)
                {
                    _paymentAccepted = html.Contains("\"accepted\":true");

                    if (!_paymentAccepted)
                    {
                        PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                    }

                    return HandleState.Success;
                }
            }
            else
            {
                LpLogger.LOG_D("WillRedirectBeHandled: URL редиректа null");
            }

            return HandleState.Default;
        }
    }
}
