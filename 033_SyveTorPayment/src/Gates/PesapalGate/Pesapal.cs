/*
 * Runs a payment for the Pesapal gate through a 3DS web page and reads the outcome from markers in
 * the page HTML. Pay clears two flags, opens the page and awaits GatePayHandler.
 * WillRedirectBeHandled sets the flags from each redirect, and Pay reads them after the wait. Card
 * enrollment is not offered, and OnAddCard does nothing.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Texts;

namespace SyveTor.Payment.Gates.PesapalGate
{
    public class Pesapal : BaseGate
    {
        /// <summary>
        /// Written by WillRedirectBeHandled and overwritten on each call that has both a URL and
        /// HTML. Calls missing either one leave it unchanged.
        /// </summary>
        private bool _isRedirectHandlerSucceded = false;
        /// <summary>
        /// Set only when a marker is found, so Pay clears it first to avoid a result left over from
        /// an earlier payment.
        /// </summary>
        private bool _isOperationResultFailed = false;

        public override bool IsSupportAddCard
        {
            get
            {
                return false;
            }
        }

        public override bool IsRequiredSalesOutletId
        {
            get
            {
                return true;
            }
        }

        public Pesapal() : base(GateType.Pesapal)
        {
            
        }

        /// <summary>
        /// Returns true only for a Success or Duplicate status without 3DS, or for a page whose
        /// HTML reported a completed transaction. Cancel, errors and other outcomes return false,
        /// and the finally block runs StopPay on each exit from inside try.
        /// </summary>
        internal override async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            _isOperationResultFailed = false;
            _isRedirectHandlerSucceded = false;

            // Thrown before try, so no catch message is shown and StopPay is not called.
            if (PaymentModule.Instance.Controller == null)
            {
                throw new Exception("Cannot make payment for " + Type.ToString() + " because no controller");
            }

            InitPayHandler();

            try
            {
                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                var (preProcessSuccess, isConnectionProblemsMessageWasShown) = await PaymentModule.Instance.PaymentIntent.PaymentObject.OnPrePaymentActions();

                if (!preProcessSuccess)
                {
                    if (!isConnectionProblemsMessageWasShown)
                    {
                        PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                    }

                    return false;
                }

                var cachedPaymentResponse = await PaymentModule.Instance.MakePaymentWith3DsLink();

                if (cachedPaymentResponse == null)
                {
                    return false;
                }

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

                PaymentModule.Instance.Controller.OpenPaymentWebPageHtml(null, the3dsLink.Url, the3dsLink, the3dsLink.Method);

                // When the wait ends, the flags hold what the last handled redirect wrote.
                await GatePayHandler.WaitAsync();

                // пользователь специально закрыл компонент оплаты, ничего не делаем
                if (GatePayHandler.IsCanceled)
                {
                    return false;
                }

                PaymentModule.Instance.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);

                await PaymentModule.Instance.SaveAsync();

                // An ended page with no marker in its HTML is treated the same as a failed
                // transaction.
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
                        // Scheduled after Pay has decided to return false; Pay does not await this
                        // callback.
                        PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentFailed(I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR, isConnectionProblemsMessageWasShown);
                    });
                }

                // Returns true only when a status marker was found and it was not the failed one.
                return _isRedirectHandlerSucceded && !_isOperationResultFailed;
            }
            catch (Exception e)
            {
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
        /// Only the HTML decides the result; the URL just has to be non-blank. The markers are
        /// matched case-sensitively. If both markers appear, the transaction is marked failed.
        /// </summary>
        internal override HandleState WillRedirectBeHandled(string url, string html)
        {
            if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(html))
            {
                LpLogger.LOG_D("WillRedirectBeHandled: Получили URL редиректа: " + url);

                _isRedirectHandlerSucceded = html.Contains("transactionstatus completed") || html.Contains("transactionstatus failed");
                
                if (_isRedirectHandlerSucceded)
                {
                    _isOperationResultFailed = html.Contains("transactionstatus failed");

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
        /// Does nothing, in line with IsSupportAddCard returning false.
        /// </summary>
        internal override async Task OnAddCard(bool isSbpCard)
        {
        }

        /// <summary>
        /// Does nothing; the redirect flags are cleared at the start of Pay.
        /// </summary>
        protected override void ResetPaymentState() {}
    }
}
