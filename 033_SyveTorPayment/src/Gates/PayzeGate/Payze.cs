/*
 * Runs a payment or a card enrollment for the Payze gate through a web page and reads the outcome
 * from the redirects that page produces. Pay and OnAddCard each clear two flags, open the page
 * through the controller and await GatePayHandler. WillRedirectBeHandled writes those flags from
 * each redirect URL and HTML, and the awaiting method reads them once the wait ends. A payment
 * answered without a 3DS link is settled from its status alone and opens no page.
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
using Method = SyveTor.Payment.Model.Method;

namespace SyveTor.Payment.Gates.PayzeGate
{
    public class Payze : BaseGate
    {
        /// <summary>
        /// Overwritten on every WillRedirectBeHandled call, so a later redirect with no marker sets
        /// it back to false.
        /// </summary>
        private bool _isRedirectHandlerSucceded = false;
        /// <summary>
        /// Written only when a redirect carries a marker. Without the reset at the start of Pay and
        /// OnAddCard, a value from an earlier operation would carry over.
        /// </summary>
        private bool _isOperationResultFailed = false;

        public override bool IsSupportAddCard
        {
            get
            {
                return true;
            }
        }

        public override bool IsRequiredSalesOutletId
        {
            get
            {
                return true;
            }
        }

        public Payze() : base(GateType.Payze)
        {
            
        }

        /// <summary>
        /// Enrolls a card: it checks the user's answers, fetches enroll settings, opens Url and
        /// waits for the page. It then reloads the cards on a good result, or shows a not-added
        /// message otherwise.
        /// </summary>
        internal override async Task OnAddCard(bool isSbpCard)
        {
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;

            InitPayHandler();

            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type.ToString() + " because no controller");
            }

            // Stops before any network call when Sex or Country is unanswered, without raising an
            // exception.
            if (!HasRequiredUserInfo())
            {
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.REQUIRED_USER_INFO_TO_ADD_BANK_CARD);
                return;
            }

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                var isGetSettingsOk = await PaymentModule.Instance.GetEnrollSettings();

                PaymentModule.Instance.Controller.HideLoadingIndicator();

                // A false result ends the flow with a server-error message. Exceptions from the
                // call go to the catch blocks below, which also hide the indicator.
                if (!isGetSettingsOk)
                {
                    LpLogger.LOG_E("Cannot open web page for gate " + Type.ToString() + " because PrepareOpeningUrl has returned false");
                    PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR);
                    return;
                }

                PaymentModule.Instance.Controller.OpenPaymentWebPage(Url, Method.GET);

                await GatePayHandler.WaitAsync();

                // пользователь специально закрыл компонент оплаты, ничего не делаем
                if (GatePayHandler.IsCanceled)
                {
                    return;
                }

                // Needs a recognized redirect that was not a failure. A page that ended with no
                // marker, or with Fail or "accepted":false, falls to the else branch.
                if (_isRedirectHandlerSucceded && !_isOperationResultFailed)
                {
                    PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                    await PaymentModule.Instance.GetCardsAndSelectNew();
                    PaymentModule.Instance.Controller.HideLoadingIndicator();
                }
                else
                {
                    // если делать без задержки то окно сафари не успевает закрыться
                    Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith(task =>
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_CARD_WAS_NOT_ADDED);
                    });
                }
            }
            catch (NoInternetException)
            {
                // Hidden again here because this method has no finally block, and the exception
                // may come while the indicator is shown.
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                LpLogger.LOG_E("Cannot add card for gate " + Type.ToString() + " because NoInternetException");
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_NO_INTERNET_HEADER);
            }
            catch (Exception e)
            {
                PaymentModule.Instance.Controller.HideLoadingIndicator();
                LpLogger.LOG_E(GetType().Name + " OnAddCard", e);
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR);
            }
        }

        /// <summary>
        /// Returns true only for a Success or Duplicate status without 3DS, or for a 3DS page that
        /// ends in a recognized, non-failed redirect. The finally block runs StopPay and hides the
        /// indicator on every exit from inside try, including cancel.
        /// </summary>
        internal override async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;

            // Thrown before try, so neither the catch message nor the finally block runs in this
            // case.
            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type.ToString() + " because no controller");
            }

            InitPayHandler();

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                // The second value tells whether the hook already showed a connection message, so
                // no second message is added below.
                var (preProcessSuccess, isConnectionProblemsMessageWasShown) =
                    await PaymentModule.Instance.PaymentIntent.PaymentObject.OnPrePaymentActions();

                if (!preProcessSuccess)
                {
                    if (!isConnectionProblemsMessageWasShown)
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                    }

                    return false;
                }

                var cachedPaymentResponse = await PaymentModule.Instance.MakePaymentWith3DsLink();

                // Returns false without showing any message from this method.
                if (cachedPaymentResponse == null)
                {
                    return false;
                }

                // With no 3DS link, the status decides the result and state is saved before it is
                // examined. Duplicate is treated the same as Success.
                if (cachedPaymentResponse.The3DsLink == null)
                {
                    await PaymentModule.Instance.SaveAsync();

                    switch (cachedPaymentResponse.Status)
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
                            PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId(); // эта ошибка заставляет перегенерировать платеж, поэтому он должен быть очищен
                            PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(cachedPaymentResponse.Message, isConnectionProblemsMessageWasShown);
                            return false;
                    }
                }

                var the3dsLink = cachedPaymentResponse.The3DsLink;

                InitPayHandler();

                PaymentModule.Instance.Controller.HideLoadingIndicator();

                // Opens the page from the link's Url and Method, passing the link object itself
                // and no HTML string.
                PaymentModule.Instance.Controller.OpenPaymentWebPageHtml(null, the3dsLink.Url, the3dsLink, the3dsLink.Method);

                await GatePayHandler.WaitAsync();

                // пользователь специально закрыл компонент оплаты, ничего не делаем
                if (GatePayHandler.IsCanceled)
                {
                    return false;
                }

                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                await PaymentModule.Instance.SaveAsync();

                if (_isRedirectHandlerSucceded && !_isOperationResultFailed)
                {
                    await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                }
                else
                {
                    PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId(); // эта ошибка заставляет перегенерировать платеж, поэтому он должен быть очищен
                    // если делать без задержки то окно сафари не успевает закрыться
                    Task.Delay(TimeSpan.FromSeconds(1)).ContinueWith(task =>
                    {
                        // Pay does not await this continuation, so it returns false before the
                        // failure callback runs.
                        PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, isConnectionProblemsMessageWasShown);
                    });
                }

                // Returns true only when a recognized redirect was not a failure, matching the branch above.
                return _isRedirectHandlerSucceded && !_isOperationResultFailed;
            }
            catch (Exception e)
            {
                // After this message the finally block runs and the method falls through to return
                // false.
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                LpLogger.LOG_E(GetType().Name + " Pay", e);
            }
            finally
            {
                StopPay();
                PaymentModule.Instance.Controller.HideLoadingIndicator();
            }

            return false;
        }

        /// <summary>
        /// Returns HandleState.Success when the URL contains Fail or Success, or the HTML contains
        /// "accepted":true or "accepted":false; otherwise it returns Default. The matches are
        /// case-sensitive. Example: a URL with Success and HTML with "accepted":false is recognized
        /// and marked failed.
        /// </summary>
        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                LpLogger.LOG_D("WillRedirectBeHandled: Получили URL редиректа: " + url);

                // The HTML is searched only when IsNullOrEmpty is false. The markers must have no
                // space around the colon.
                var isSuccessfulCardBindingResolved = !html.IsNullOrEmpty() && html.Contains("\"accepted\":true");
                var isDeclinedCardBindingResolved = !html.IsNullOrEmpty() && html.Contains("\"accepted\":false");

                _isRedirectHandlerSucceded = url.Contains("Fail") || url.Contains("Success") || isSuccessfulCardBindingResolved || isDeclinedCardBindingResolved;
                
                if (_isRedirectHandlerSucceded)
                {
                    // A Success URL never outweighs a failure marker; Fail or the declined HTML
                    // alone sets this.
                    _isOperationResultFailed = url.Contains("Fail") || isDeclinedCardBindingResolved;

                    if (_isOperationResultFailed)
                    {
                        PaymentModule.Instance.PaymentIntent.ResetUniquePaymentId(); // эта ошибка заставляет перегенерировать платеж, поэтому он должен быть очищен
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
        /// If GetFields yields no fields, All returns true and the check passes.
        /// </summary>
        private static bool HasRequiredUserInfo()
        {
            return UserModule.Instance.GetFields(Meta.Sex, Meta.Country).All(field => field.HasAnswer());
        }

        protected override void ResetPaymentState()
        {

        }
    }
}
