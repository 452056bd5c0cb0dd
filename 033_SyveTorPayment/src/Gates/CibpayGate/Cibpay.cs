/*
 * Runs the Cibpay gate's card-adding and payment flows through a web page shown by the payment
 * controller. Each flow clears two shared verdict flags, opens the page, and then awaits
 * GatePayHandler. While that wait is pending, WillRedirectBeHandled is the only code that sets the
 * flags, from the redirected page's HTML. When the wait ends, the flags decide between success and
 * failure, so a verdict only counts if it arrives before the handler completes.
 */
using SyveTor.Core.Exceptions;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Texts;
using System;
using System.Threading.Tasks;

namespace SyveTor.Payment.Gates.CibpayGate
{
    public class Cibpay : BaseGate
    {
        public override bool IsSupportAddCard => true;

        public override bool IsRequiredSalesOutletId => true;

        /// <summary>
        /// Set to true when the last redirect HTML carried an accepted marker, true or false, and
        /// set to false when a non-empty URL carried neither.
        /// </summary>
        private bool _isRedirectHandlerSucceded;

        /// <summary>
        /// True only when the recognised marker was "accepted":false; it is meaningful only while
        /// _isRedirectHandlerSucceded is true.
        /// </summary>
        private bool _isOperationResultFailed;

        public Cibpay() : base(GateType.Cibpay) { }

        internal override async Task OnAddCard(bool isSbpCard)
        {
            // Clears any verdict left over from an earlier operation, which would otherwise decide
            // this one.
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;

            InitPayHandler();

            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type + " because no controller");
            }

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                // The page is opened only when this returns true; on false the user gets a
                // server-error message and no page appears.
                bool resultPrepare = await PaymentModule.Instance.GetEnrollSettings(true);
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                if (!resultPrepare)
                {
                    LpLogger.LOG_E("Cannot open web page for gate " + Type + " because PrepareOpeningUrl has returned false");
                    PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR, null);
                    return;
                }

                PaymentModule.Instance.Controller.OpenPaymentWebPage(Url);

                // Suspends until the handler completes; a cancelled handler ends the flow with no
                // message.
                await GatePayHandler.WaitAsync();

                if (GatePayHandler.IsCanceled)
                {
                    return;
                }

                // A recognised "accepted":true verdict is needed here; a rejection or no marker at
                // all shows the card-not-added message.
                if (_isRedirectHandlerSucceded && !_isOperationResultFailed)
                {
                    PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                    await PaymentModule.Instance.GetCardsAndSelectNew();
                    PaymentModule.Instance.Controller.HideLoadingIndicator();
                }
                else
                {
                    // The message is scheduled one second later and not awaited, so OnAddCard has
                    // already returned when it appears.
                    Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith(task =>
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_CARD_WAS_NOT_ADDED, null);
                    });
                }
            }
            catch (NoInternetException)
            {
                // An exception can occur while the indicator is still visible, so it is hidden
                // before the message is shown.
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                LpLogger.LOG_E("Cannot add card for gate " + Type + " because NoInternetException");
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_NO_INTERNET_HEADER, null);
            }
            catch (Exception e)
            {
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                LpLogger.LOG_E(GetType().Name + " OnAddCard", e);
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR, null);
            }
        }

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
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                // Item1 reports success, and Item2 reports whether a connection-problem message
                // was already shown, which is used to avoid a second error message.
                var result = await PaymentModule.Instance.PaymentIntent.PaymentObject.OnPrePaymentActions();
                bool succeeded = result.Item1;
                bool isConnectionProblemsMessageWasShown = result.Item2;
                if (!succeeded)
                {
                    if (!isConnectionProblemsMessageWasShown)
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, null);
                    }

                    return false;
                }

                // A null response returns false with no message here; the finally block still
                // stops the handler and hides the indicator.
                var makePaymentResponse = await PaymentModule.Instance.MakePaymentWith3DsLink();
                if (makePaymentResponse == null)
                {
                    return false;
                }

                var the3DsLink = makePaymentResponse.The3DsLink;
                // No 3DS link means the server settled the payment at once, so the status alone
                // decides the result and no page is opened.
                if (the3DsLink == null)
                {
                    await PaymentModule.Instance.SaveAsync();

                    switch (makePaymentResponse.Status)
                    {
                        case PaymentStatus.Success:
                            LpLogger.LOG_I("Success status for make-payment");
                            await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                            return true;
                        // Duplicate is treated the same as Success: the payment counts as
                        // completed and Pay returns true.
                        case PaymentStatus.Duplicate:
                            LpLogger.LOG_W("Duplicate status for make-payment!!! Check if everything is Ok.");
                            await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                            return true;

                        default:
                            LpLogger.LOG_I("Not Success or Duplicate status for make-payment");
                            // Drops the current unique payment id so that a later attempt does not
                            // reuse it.
                            PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                            PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(makePaymentResponse.Message, isConnectionProblemsMessageWasShown);
                            return false;
                    }
                }

                // Re-initialises the handler immediately before the page opens, so the wait below
                // uses a fresh one.
                InitPayHandler();
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                PaymentModule.Instance.Controller.OpenPaymentWebPageHtml(null, the3DsLink.Url, the3DsLink, the3DsLink.Method);

                await GatePayHandler.WaitAsync();

                if (GatePayHandler.IsCanceled)
                {
                    return false;
                }

                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                // Saves the module state before the verdict is applied, on both the success path
                // and the failure path.
                await PaymentModule.Instance.SaveAsync();

                if (_isRedirectHandlerSucceded && !_isOperationResultFailed)
                {
                    await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                }
                else
                {
                    PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                    // The failure callback runs one second later and is not awaited, so Pay
                    // returns false before it fires.
                    Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith(task =>
                    {
                        PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, isConnectionProblemsMessageWasShown);
                    });
                }

                // Returns true only when an accepted verdict arrived, matching the branch above.
                return _isRedirectHandlerSucceded && !_isOperationResultFailed;
            }
            catch (Exception e)
            {
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, null);
                LpLogger.LOG_E(GetType().Name + " Pay", e);
                return false;
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns. The
                // missing-controller throw happens before the try, so it bypasses this block.
                StopPay();
                PaymentModule.Instance.Controller.HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Looks for the literal substrings "accepted":true and "accepted":false in the HTML. For
        /// example, HTML containing {"accepted":false} sets both flags to true, resets the payment
        /// id and returns Success. If both substrings are present, the failed verdict wins. A blank
        /// URL returns Default and leaves the flags untouched.
        /// </summary>
        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                LpLogger.LOG_D("WillRedirectBeHandled: Получили URL редиректа: " + url);

                bool burgerSuccessResult = !html.IsNullOrEmpty() && html.Contains("\"accepted\":true");
                bool burgerFailedResult = !html.IsNullOrEmpty() && html.Contains("\"accepted\":false");

                _isRedirectHandlerSucceded = burgerSuccessResult || burgerFailedResult;

                if (_isRedirectHandlerSucceded)
                {
                    _isOperationResultFailed = burgerFailedResult;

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
        /// Nothing needs resetting here because each operation clears the two flags itself when it
        /// starts.
        /// </summary>
        protected override void ResetPaymentState() { }
    }
}
