/*
 * Runs a payment through the VivaWallet gate. Pay checks that a controller exists, runs the
 * pre-payment actions and asks the payment module for a payment that may carry a 3DS link. Without
 * a link, the returned status decides the outcome at once. With a link, the page opens in the
 * controller and Pay waits on GatePayHandler while WillRedirectBeHandled inspects each redirect
 * URL. The two flags are the state shared between these methods: Pay clears them, the redirect
 * handler sets them, and Pay reads them after the wait.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Surveys.Model;
using SyveTor.Texts;
using SyveTor.User;

namespace SyveTor.Payment.Gates.VivaWalletGate
{
    public class VivaWallet : BaseGate
    {
        /// <summary>
        /// Set when a redirect URL matches either the success or the fail return address.
        /// </summary>
        private bool _isRedirectHandlerSucceded;
        /// <summary>
        /// True when the matched address was the fail one; it only counts while
        /// _isRedirectHandlerSucceded is true.
        /// </summary>
        private bool _isOperationResultFailed;

        public override bool IsSupportAddCard => false;
        public override bool IsRequiredSalesOutletId => true;

        /// <summary>
        /// These are matched by substring, so any redirect URL that contains RedirectUrl plus
        /// "success" counts as a success.
        /// </summary>
        private string _successUrl => RedirectUrl + "success";
        private string _failUrl => RedirectUrl + "fail";

        public VivaWallet() : base(GateType.VivaWallet)
        {

        }

        internal override async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            // Cleared on each call so that a result from an earlier payment cannot decide this
            // one.
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;

            // This throw comes before the try block, so neither the catch message nor the finally
            // cleanup runs for it.
            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception($"Cannot make payment for {Type} because no controller");
            }

            InitPayHandler();

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                // Item1 says whether paying may go on. Item2 says whether a connection-problem
                // message was already shown, and it is passed on so that no second message
                // appears.
                var prePaymentResult = await PaymentModule.Instance.PaymentIntent.PaymentObject.OnPrePaymentActions();
                var canMakePayment = prePaymentResult.Item1;
                var isConnectionProblemsMessageWasShown = prePaymentResult.Item2;
                if (!canMakePayment)
                {
                    if (!isConnectionProblemsMessageWasShown)
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                    }

                    return false;
                }

                var paymentResponse = await PaymentModule.Instance.MakePaymentWith3DsLink();
                if (paymentResponse == null)
                {
                    return false;
                }

                // With no 3DS link the server settled the payment directly, so only its status
                // matters here.
                if (paymentResponse.The3DsLink == null)
                {
                    await PaymentModule.Instance.SaveAsync();

                    switch (paymentResponse.Status)
                    {
                        // Duplicate is handled like Success. Any other status resets the unique
                        // payment id, so a retry uses a new one.
                        case PaymentStatus.Success:
                            LpLogger.LOG_I("Success status for make-payment");
                            await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                            return true;
                        case PaymentStatus.Duplicate:
                            LpLogger.LOG_W("Duplicate status for make-payment!!! Check if" +
                                                     " everything is Ok.");
                            await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                            return true;
                    }

                    LpLogger.LOG_I("Not Success or Duplicate status for make-payment");

                    PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                    PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(paymentResponse.Message,
                        isConnectionProblemsMessageWasShown);
                    return false;
                }

                var the3DsLink = paymentResponse.The3DsLink;

                InitPayHandler();

                PaymentModule.Instance.Controller.HideLoadingIndicator();
                PaymentModule.Instance.Controller.OpenPaymentWebPageHtml(null, the3DsLink.Url, the3DsLink,
                    the3DsLink.Method);
                // A cancel returns false without any completion or failure callback. The finally
                // block still runs.
                await GatePayHandler.WaitAsync();
                if (GatePayHandler.IsCanceled)
                {
                    return false;
                }

                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                await PaymentModule.Instance.SaveAsync();
                // If the page closed without a matching redirect, _isRedirectHandlerSucceded is
                // still false from the start of Pay, so the payment fails.
                if (_isRedirectHandlerSucceded && !_isOperationResultFailed)
                {
                    await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                }
                else
                {
                    PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                    // The failure callback runs about one second later on a continuation, after
                    // finally has hidden the indicator. Pay does not wait for it.
                    Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith(task =>
                    {
                        PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(
                            I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, isConnectionProblemsMessageWasShown);
                    });
                }

                // Returns true only when the success return address was reached.
                return _isRedirectHandlerSucceded && !_isOperationResultFailed;
            }
            catch (Exception e)
            {
                // Any exception from the flow shows the generic failure message and returns false.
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


        /// <summary>
        /// Each non-empty URL is checked again. A URL matching neither address clears
        /// _isRedirectHandlerSucceded even if an earlier one matched. For a URL containing
        /// RedirectUrl plus "fail", both flags become true, the id is reset and Success is
        /// returned. If both strings appear, fail wins.
        /// </summary>
        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                LpLogger.LOG_D($"{nameof(WillRedirectBeHandled)}: Получили URL редиректа: {url}");
                var redirectResultIsSuccess = !url.IsNullOrEmpty() && url.Contains(_successUrl);
                var redirectResultIsFail = !url.IsNullOrEmpty() && url.Contains(_failUrl);
                _isRedirectHandlerSucceded = redirectResultIsSuccess || redirectResultIsFail;
                if (_isRedirectHandlerSucceded)
                {
                    _isOperationResultFailed = redirectResultIsFail;
                    if (_isOperationResultFailed)
                    {
                        PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId();
                    }
                    return HandleState.Success;
                }
            }
            else
            {
                LpLogger.LOG_D($"{nameof(WillRedirectBeHandled)}: URL редиректа null");
            }

            return HandleState.Default;
        }

        /// <summary>
        /// Adding cards is not supported by this gate, so this completes at once.
        /// </summary>
        internal override Task OnAddCard(bool e)
        {
            return Task.CompletedTask;
        }

        protected override void ResetPaymentState()
        {
        }

        public static bool HasRequiredUserInfo()
        {
            // True only when both the email and the phone fields have an answer.
            return UserModule.Instance.GetFields(Meta.Email, Meta.Phone).All(field => field.HasAnswer());
        }
    }
}
