/*
 * Runs the Best2Pay gate's card enrollment and payment flows, either of which may show a bank web
 * page. Pay and OnAddCard each set up a pay handler, open a page through the payment controller,
 * and wait on GatePayHandler until it completes or is canceled. WillRedirectBeHandled gets a
 * redirect URL and page HTML and records in two private flags whether they carried an outcome. Pay
 * clears those flags before it starts and reads them after the wait, so the redirect handler's
 * verdict decides the 3-D Secure result. Both flows end with StopPay and hiding the loading
 * indicator.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Texts;
using Newtonsoft.Json;

namespace SyveTor.Payment.Gates.Best2PayGate
{
    public class Best2Pay : BaseGate
    {
        /// <summary>
        /// Set when a redirect matched RedirectUrl or the page HTML held an accepted marker; Pay
        /// reads it after the web page closes.
        /// </summary>
        private bool _isRedirectHandlerSucceded;
        /// <summary>
        /// True only when the handled page reported "accepted":false; it has meaning only while
        /// _isRedirectHandlerSucceded is true.
        /// </summary>
        private bool _isOperationResultFailed;
        /// <summary>
        /// When set, the next WillRedirectBeHandled call consumes it and returns Success without
        /// looking at the URL or HTML.
        /// </summary>
        public bool IsSbpCardAddedWnehAppWasInBackground { get; set; }

        public Best2Pay() : base(GateType.Best2Pay)
        {
        }

        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            try
            {
                if (IsSbpCardAddedWnehAppWasInBackground)
                {
                    // Cleared first, so the shortcut applies to one call only.
                    IsSbpCardAddedWnehAppWasInBackground = false;

                    return HandleState.Success;
                }

                if (!string.IsNullOrWhiteSpace(url))
                {
                    LpLogger.LOG_D($"WillRedirectBeHandled: got the redirect URL {url}");

                    // A URL containing RedirectUrl counts as success and clears any earlier
                    // failure; an empty RedirectUrl skips this check, because every string
                    // contains the empty string.
                    if (!string.IsNullOrEmpty(RedirectUrl) && url.Contains(RedirectUrl))
                    {
                        _isOperationResultFailed = false;
                        _isRedirectHandlerSucceded = true;
                        return HandleState.Success;
                    }

                    // Otherwise the HTML decides: a body with "accepted":false marks the result
                    // handled and failed. A body with neither marker sets the handled flag to
                    // false, overwriting any earlier result, and returns Default.
                    var isOperationResultSuccess = !html.IsNullOrEmpty() && html.Contains("\"accepted\":true");
                    var isOperationResultFailed = !html.IsNullOrEmpty() && html.Contains("\"accepted\":false");

                    _isRedirectHandlerSucceded = isOperationResultSuccess || isOperationResultFailed;

                    if (_isRedirectHandlerSucceded)
                    {
                        _isOperationResultFailed = isOperationResultFailed;

                        if (_isOperationResultFailed)
                        {
                            // A rejection resets the unique payment id, as Pay's own failure paths
                            // also do.
                            PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                        }

                        return HandleState.Success;
                    }
                }

                return HandleState.Default;
            }
            catch (Exception e)
            {
                // Any exception is logged and reported as an unhandled redirect.
                LpLogger.LOG_D($"WillRedirectBeHandled failed! Exception: {e}");

                return HandleState.Default;
            }
        }

        /// <summary>
        /// Left empty; Pay clears its own flags when it starts.
        /// </summary>
        protected override void ResetPaymentState()
        {
        }

        internal override async Task OnAddCard(bool isSbpCard)
        {
            // Thrown before the try block, so the finally block does not run; StopPay and hiding
            // the indicator are skipped.
            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type.ToString() + " because no controller");
            }

            InitPayHandler();

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                // Url is opened below only when this returns true; on false the error text depends
                // on whether the card is an SBP card.
                var isPrepared = await PaymentModule.Instance.GetEnrollSettings(false, isSbpCard);
                PaymentModule.Instance.Controller.HideLoadingIndicator();

                if (!isPrepared)
                {
                    LpLogger.LOG_E("Cannot open web page for gate " + Type.ToString() 
                                   + " because PrepareOpeningUrl has returned false");
                    var message = isSbpCard ? I18N.SBP_PAYMENT_ERROR_SERVER_ERROR : I18N.PAYMENT_ERROR_SERVER_ERROR;
                    
                    PaymentModule.Instance.Controller.CreateOkMessage(message);

                    return;
                }

                PaymentModule.Instance.Controller.OpenPaymentWebPage(Url, Method.GET);
                // Suspends until the web flow completes or cancels the handler.
                await GatePayHandler.WaitAsync();

                if (GatePayHandler.IsCanceled)
                {
                    return;
                }

                // SBP cards finish once the page closes. Other cards poll for a token up to five
                // times, 3 seconds apart, so about 15 seconds plus request time at most.
                if (isSbpCard == false)
                {
                    PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                    string token = null;
                    for (var i = 0; i < 5; i++)
                    {
                        await Task.Delay(3000);
                        token = await PaymentModule.Instance.GetBankCardToken(TransactionId);
                        if (!string.IsNullOrWhiteSpace(token))
                        {
                            break;
                        }
                    }

                    // Still no token after the fifth try: the user is told the card was not added.
                    if (string.IsNullOrWhiteSpace(token))
                    {
                        PaymentModule
                            .Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_CARD_WAS_NOT_ADDED);
                        LpLogger.LOG_D("No token recieved for GetBankCardToken");

                        return;
                    }

                    await SaveCard(token);
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged; no message is shown to the user here.
                LpLogger.LOG_E(GetType().Name + " OnAddCard", e);
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns above.
                StopPay();
                PaymentModule.Instance.Controller.HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Runs a payment. Returns true for Success or Duplicate without 3-D Secure, and after the
        /// 3-D Secure page returns true only when a handled redirect was not a rejection.
        /// </summary>
        internal override async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            // Cleared before any page opens, so flags left by an earlier run cannot decide this
            // one.
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;

            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type.ToString() + " because no controller");
            }

            InitPayHandler();

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                var prePaymentActionsResult = await PaymentModule.Instance.PaymentIntent.PaymentObject.OnPrePaymentActions();
                var wasProlemsWithInternetConnection = prePaymentActionsResult.Item1;
                var isConnectionProblemsMessageWasShown = prePaymentActionsResult.Item2;

                // Continues only when Item1 is true. Otherwise it returns false, showing a generic
                // failure message unless Item2 says a message was already shown.
                if (!wasProlemsWithInternetConnection)
                {
                    if (!isConnectionProblemsMessageWasShown)
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                    }

                    return false;
                }

                var response = await PaymentModule.Instance.MakePaymentWith3DsLink();

                if (response == null)
                {
                    // A null response returns false without showing any message.
                    return false;
                }

                // Without a 3-D Secure link the status returned by the server decides the result;
                // the state is saved before the status is read.
                if (response.The3DsLink == null)
                {
                    await PaymentModule.Instance.SaveAsync();

                    switch (response.Status)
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
                            // Any other status resets the id and passes the server message to the
                            // callback when one is given, else to the payment object.
                            PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();

                            if (errorPaymentCallback != null)
                            {
                                LpLogger.LOG_I("Calling OnErrorPayment on UI thread default");
                                errorPaymentCallback.OnErrorPayment(response.Message);
                            }
                            else
                            {
                                PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(
                                    response.Message,
                                    isConnectionProblemsMessageWasShown,
                                    null,
                                    false);
                            }

                            LpLogger.LOG_I("Best2Pay: Not Success or Duplicate status for make-payment");
                            return false;
                    }
                }

                var the3DsLink = response.The3DsLink;

                // Called a second time, right before the 3-D Secure page is opened and awaited.
                InitPayHandler();

                PaymentModule.Instance.Controller.HideLoadingIndicator();
                PaymentModule.Instance.Controller.OpenPaymentWebPageHtml(null, the3DsLink.Url, 
                    the3DsLink, the3DsLink.Method);
                await GatePayHandler.WaitAsync();

                if (GatePayHandler.IsCanceled)
                {
                    return false;
                }

                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                await PaymentModule.Instance.SaveAsync();

                // Success needs both flags to agree. For example, handled=true and failed=false
                // completes the payment, while a page closed without any marker leaves
                // handled=false and takes the failure path.
                if (_isRedirectHandlerSucceded && !_isOperationResultFailed)
                {
                    await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                }
                else
                {
                    PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                    // The failure notice is scheduled one second later and not awaited, so Pay
                    // returns false and its finally block hides the indicator before the notice
                    // runs.
                    Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith(_ =>
                    {
                        PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(
                            I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR,
                            isConnectionProblemsMessageWasShown,
                            null,
                            true);
                    });
                }

                // A page left without a recognised outcome returns false, matching the failure path.
                return _isRedirectHandlerSucceded && !_isOperationResultFailed;
            }
            catch (Exception e)
            {
                // Any exception shows the generic failure message and returns false.
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                LpLogger.LOG_E(GetType().Name + " Pay", e);
                return false;
            }
            finally
            {
                StopPay();
                PaymentModule.Instance.Controller.HideLoadingIndicator();
            }
        }
    }
}
