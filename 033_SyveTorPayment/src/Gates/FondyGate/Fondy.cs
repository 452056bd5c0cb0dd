/*
 * Runs the Fondy card-enrolment and payment flows on top of BaseGate, using the shared payment
 * module and its UI controller. OnAddCard and Pay both clear two flags, open a payment web page
 * and await GatePayHandler. While the page is open, WillRedirectBeHandled reads each redirect's
 * HTML for an "accepted" value and sets those flags. After the wait, the flags decide whether the
 * new card is loaded or the payment is completed, or whether a failure message is posted about a
 * second later. Pay first tries a direct charge and opens the page only when the server returns a
 * 3-D Secure link.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Exceptions;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Surveys.Model;
using SyveTor.Texts;
using SyveTor.User;

namespace SyveTor.Payment.Gates.FondyGate
{
    /// <summary>
    /// Gate for GateType.Fondy; its two flags carry the redirect outcome from WillRedirectBeHandled
    /// to whichever flow is awaiting the pay handler.
    /// </summary>
    public class Fondy : BaseGate
    {
        /// <summary>
        /// True once a redirect's HTML held an accepted value of either true or false; every
        /// redirect with a non-blank URL overwrites it.
        /// </summary>
        private bool _isRedirectHandlerSucceded;
        /// <summary>
        /// True when the recognised reply said accepted false; redirects without a recognised reply
        /// leave it unchanged, so both flows clear it before opening a page.
        /// </summary>
        private bool _isOperationResultFailed;

        public override bool IsRequiredSalesOutletId => true;

        public Fondy() : base(GateType.Fondy)
        {
        }

        internal override async Task OnAddCard(bool isSbpCard)
        {
            // Both flags are cleared before the page opens so that a result left over from an
            // earlier flow cannot be read as this one's.
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;
            InitPayHandler();

            // A missing controller throws before the try block, so the caller receives the
            // exception instead of a message.
            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type + " because no controller");
            }

            // Enrolment stops with an explanatory message when a Birthday field exists but has no
            // answer.
            if (!HasRequiredUserInfo())
            {
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.REQUIRED_USER_INFO_TO_ADD_BANK_CARD);
                return;
            }

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
                // The indicator is hidden right after this call so it does not cover the web page;
                // both catch blocks hide it too in case the call throws.
                var result = await PaymentModule.Instance.GetEnrollSettings(true, false);
                PaymentModule.Instance.Controller.HideLoadingIndicator();

                if (result)
                {
                    // Async 
                    PaymentModule.Instance.Controller.OpenPaymentWebPage(Url, Method.GET);
                    // Execution resumes only when the pay handler is released or cancelled; the
                    // flags read next were set by WillRedirectBeHandled while the page was open.
                    await GatePayHandler.WaitAsync();

                    // A cancelled wait ends enrolment with no message.
                    if (GatePayHandler.IsCanceled)
                    {
                        return;
                    }

                    // Example: HTML containing "accepted":true gives succeeded=true and
                    // failed=false, so the card list is reloaded and the new card selected;
                    // "accepted":false or no recognised reply goes to the else branch.
                    if (_isRedirectHandlerSucceded && _isOperationResultFailed == false)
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
                                // The delayed task is not awaited, so OnAddCard returns first and
                                // this message appears about one second later.
                                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_CARD_WAS_NOT_ADDED);
                            });
                    }
                }
                else
                {
                    LpLogger.LOG_E(
                        "Cannot open web page for gate " + Type + " because PrepareOpeningUrl has returned false"
                    );
                    PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR);
                }
            }
            catch (NoInternetException)
            {
                // NoInternetException is caught before the general handler so the user sees the
                // no-internet text rather than a server error.
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                LpLogger.LOG_E(
                    "Cannot add card for gate " + Type + " because NoInternetException"
                );
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_NO_INTERNET_HEADER);
            }
            catch (Exception ex)
            {
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                LpLogger.LOG_E(GetType().Name + " OnAddCard", ex);
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR);
            }
        }

        /// <summary>
        /// Returns true when the charge is completed, either directly or after the 3-D Secure page,
        /// and false on failure, cancel or exception. The finally block calls StopPay and hides the
        /// indicator on every exit after the controller check.
        /// </summary>
        internal override async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;

            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type + " because no controller");
            }

            InitPayHandler();
            
            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
                // Item1 is success; Item2 says a connection-problem message was already shown,
                // which suppresses the generic failure message here and is passed on to
                // OnMakePaymentFailed later.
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
                
                // A null response ends Pay with false and no message from this method.
                var makePaymentResponse = await PaymentModule.Instance.MakePaymentWith3DsLink();

                if (makePaymentResponse != null)
                {
                    // Without a 3-D Secure link the status is final: Success and Duplicate both
                    // complete the payment and return true, while any other status resets the
                    // unique payment id and reports the server's message.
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
                                PaymentModule.Instance.PaymentIntent.PaymentObject
                                    .OnMakePaymentFailed(makePaymentResponse.Message, isConnectionProblemsMessageWasShown);
                                return false;
                        }
                    }
                    
                    // The handler is initialised again after the network calls, just before the
                    // page whose redirects drive it is opened.
                    InitPayHandler();
                    
                    // Async
                    PaymentModule.Instance.Controller.HideLoadingIndicator();
                    // The indicator is hidden first so the page is visible; the page receives the
                    // link's URL, the link object and its HTTP method.
                    PaymentModule.Instance.Controller.OpenPaymentWebPageHtml(null,
                        makePaymentResponse.The3DsLink.Url, makePaymentResponse.The3DsLink,
                        makePaymentResponse.The3DsLink.Method);

                    await GatePayHandler.WaitAsync();

                    if (GatePayHandler.IsCanceled)
                    {
                        return false;
                    }

                    // The payment is saved after the page closes and before the outcome is acted
                    // on, in both branches.
                    PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
                    await PaymentModule.Instance.SaveAsync();

                    if (_isRedirectHandlerSucceded && _isOperationResultFailed == false)
                    {
                        await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                    }
                    else
                    {
                        // The payment id is reset here as well as in WillRedirectBeHandled,
                        // because this branch also covers pages that never produced a recognised
                        // reply.
                        PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                        //Danger: sometime RedirectUrl called before web browser closing, so we need to wait a little.
                        Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith((task) =>
                        {
                            PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(
                                I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, isConnectionProblemsMessageWasShown);
                        });
                    }

                    // Returns true only when a parsed reply was not a failure, matching the
                    // success path above.
                    return _isRedirectHandlerSucceded && _isOperationResultFailed == false;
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
        /// Called for each redirect with its URL and page HTML. Returns Success only when the HTML
        /// contains "accepted":true or "accepted":false, and Default otherwise. Example:
        /// {"accepted":false} sets succeeded=true and failed=true and resets the payment id. HTML
        /// holding both strings is likewise treated as a failure.
        /// </summary>
        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                LpLogger.LOG_D("WillRedirectBeHandled: Получили URL редиректа: " + url);
                var isSuccessStatusReceived =
                    html.IsNullOrEmpty() == false && html.Contains("\"accepted\":true");
                var isFailureStatusReceived =
                    html.IsNullOrEmpty() == false && html.Contains("\"accepted\":false");
                // A redirect whose HTML holds neither string sets this back to false, so a later
                // status-less redirect overrides an earlier reply.
                _isRedirectHandlerSucceded = isSuccessStatusReceived || isFailureStatusReceived;

                if (_isRedirectHandlerSucceded)
                {
                    _isOperationResultFailed = isFailureStatusReceived;

                    if (_isOperationResultFailed)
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

        /// <summary>
        /// Returns true when no Birthday field is configured; otherwise the first Birthday field's
        /// HasAnswer result decides.
        /// </summary>
        private bool HasRequiredUserInfo()
        {
            return UserModule.Instance.GetFields(
                Meta.Birthday
            ).FirstOrDefault()?.HasAnswer() ?? true;
        }

        /// <summary>
        /// Nothing is reset here; the two flags are cleared at the start of OnAddCard and Pay
        /// instead.
        /// </summary>
        protected override void ResetPaymentState()
        {
        }
    }
}
