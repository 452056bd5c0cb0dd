/*
 * Routes payment screen actions between the frontend and the module's current payment intent and
 * its gate. Calls that only change what is shown are passed to Frontend, while card input,
 * redirects, cancellation and adding cards go to PaymentIntent.Gate. The Ensure methods check a
 * precondition on the intent and, when it is not met, start the missing step and return false so
 * the caller stops. Async actions that wait on the module are wrapped in a loading indicator and
 * report failure through an OK message.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Web;
using SyveTor.Messages;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Payment.Utils;
using SyveTor.Texts;

namespace SyveTor.Payment
{
    [SkipAnalytics]
    public class PaymentController : BaseModuleController<PaymentModule, PaymentModel, IPaymentFrontend>
    {
        public PaymentController(IPaymentFrontend frontend) : base(frontend)
        {
        }

        /// <summary>
        /// Reads Module.PaymentIntent on every access, so each call acts on whichever intent the
        /// module holds at that moment.
        /// </summary>
        public PaymentIntent PaymentIntent
        {
            get
            {
                return Module.PaymentIntent;
            }
        }

        public void ShowCVVHint()
        {
            Frontend.CreateCvvHintMessage();
        }

        [SkipAnalytics]
        public Task<CvvResult> TakeCVVCode(BankCard bankCard)
        {
            return Frontend.ShowCvvDialog(bankCard);
        }

        [SkipAnalytics(ArgumentNamesOnly = true)]
        public void OpenPaymentWebPage(string url, Method httpMethod = Method.GET)
        {
            Frontend.OpenPaymentWebPage(url, httpMethod);
        }

        [SkipAnalytics(ArgumentNamesOnly = true)]
        public void OpenPaymentWebPageHtml(string html, string url, The3DsLink the3dsLink, Method httpMethod = Method.GET)
        {
            Frontend.OpenPaymentWebPageHtml(html, url, the3dsLink, httpMethod);
        }

        public async Task OnAddCard(bool isSbpCard = false)
        {
            await PaymentIntent.Gate.OnAddCard(isSbpCard);
        }

        [SkipAnalytics]
        public async Task<BaseGate.HandleState> OnRedirect(string url, string html)
        {
            // The gate first classifies the redirect. Success awaits the gate's own handling,
            // Cancelation cancels synchronously, and Default does nothing. The state is returned
            // in every case so the caller can decide whether to continue loading the page.
            BaseGate.HandleState redirectResult = PaymentIntent.Gate.WillRedirectBeHandled(url, html);

            switch (redirectResult)
            {
                case BaseGate.HandleState.Success:
                    await PaymentIntent.Gate.OnRedirect(url, html);
                    break;
                case BaseGate.HandleState.Cancelation:
                    PaymentIntent.Gate.OnCancel();
                    break;
                case BaseGate.HandleState.Default:
                    break;
            }

            return redirectResult;
        }
        [SkipAnalytics(ArgumentNamesOnly = true)]
        public async Task OnCardInput(string num, string period, string cvv)
        {
            string day, month;
            // If the period cannot be split into its two parts, nothing reaches the gate and the
            // task completes without any message.
            if (PaymentUtils.ParseDayMonth(period, out day, out month))
            {
                // The card type is looked up from the number as typed, before spaces are removed.
                // Only the gate receives the compacted number, for example "1234 5678" becomes
                // "12345678".
                BankCard bankcard = BankCard.GetBankCardByNumber(num);
                num = num.Replace(" ", "");
                await PaymentIntent.Gate.OnCardInput(num, day, month, cvv, bankcard.CardType);
            }
        }

        public void OnCloseBrowser()
        {
            PaymentIntent.Gate.StopPay();
        }

        public void ShowPaymentMethodsScreen()
        {
            Frontend.ShowPaymentMethodsScreen(PaymentIntent.PaymentMethod);
        }

        public void OnSelectPaymentMethod(PaymentMethod method)
        {
            Module.SetPaymentMethod(method);
            Frontend.UpdateCheckoutScreen();
        }

        public void OpenNativeCardInput()
        {
            Frontend.OpenNativeCardInput();
        }

        [SkipAnalytics(ArgumentNamesOnly = true)]
        public async Task<bool> AppleGooglePay(string token, BankCardType type, string mask)
        {
            return await PaymentIntent.AppleGooglePay(token, type, mask);
        }

        public async Task OnClickedShowPaymentMethodsOnProfileScreen()
        {
            // The indicator is hidden before the result is checked, so it is removed on both the
            // failure and the success path.
            ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);

            bool ok = await PaymentModule.Instance.GetBankCards();

            HideLoadingIndicator();
            if (!ok)
            {
                CreateOkMessage(I18N.NO_PAYMENT_METHODS_FOUND, null);
                return;
            }

            Frontend.ShowPaymentMethodsProfile();
        }

        public void UpdateCheckoutScreen()
        {
            Frontend.UpdateCheckoutScreen();
        }

        public async Task<bool> OnClickedDeleteBankCard(BankCard card)
        {
            ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);

            DeleteBankCardResponse response = await Module.DeleteBankCard(card);
            if (!response.Result)
            {
                // A blank or whitespace-only error message from the server falls back to the
                // generic unavailable text.
                CreateOkMessage(string.IsNullOrWhiteSpace(response.ErrorMessage) ? I18N.SORRY_FUNCTION_UNVAILABLE : response.ErrorMessage, null);
            }

            HideLoadingIndicator();
            // The result requires both the web response status and the Result flag checked above.
            return ((WebResponse)response).Ok && response.Result;
        }

        public void OnClickedConfirmSumButton(decimal amount)
        {
            // Both a non-positive amount and an amount below the module minimum are rejected with
            // a popup. For example, with MinAmount 100, an amount of 50 never reaches
            // OnEnterTotal.
            if (amount <= 0 || amount < PaymentModule.Instance.MinAmount)
            {
                ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO);
                return;
            }
            PaymentModule.Instance.OnEnterTotal(amount);
        }

        public void CloseNativeCardInput()
        {
            Frontend.CloseNativeCardInput();
        }

        public void EnsureLeaveWebPage(Action action)
        {
            // The action runs only on Yes. No has no callback, so the user stays on the page.
            MessagesModule.Instance.CreateTwoButtonsMessage(null, I18N.DONT_CLOSE_SCREEN_WHILE_PAYMENT, I18N.YES, I18N.NO, action, null);
        }

        [SkipAnalytics]
        public bool EnsureSelectedPaymentMethod()
        {
            // Returns false after opening the method list, which tells the caller to halt until a
            // method is chosen.
            if (PaymentIntent.ShouldSelectPaymentMethod())
            {
                ShowPaymentMethodsScreen();
                return false;
            }

            return true;
        }

        [SkipAnalytics]
        public bool EnsureCardAdded()
        {
            if (PaymentIntent.ShouldAddBankCard())
            {
                // Starts the gate's add-card flow without awaiting it, then returns false at once.
                PaymentModule.Instance.Controller.OnAddCard(false);
                return false;
            }

            return true;
        }
    }
}
