using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Exceptions;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Gates.Best2PayGate;
using SyveTor.Payment.Gates.CibpayGate;
using SyveTor.Payment.Gates.FondyGate;
using SyveTor.Payment.Gates.FreedomPayCisGate;
using SyveTor.Payment.Gates.NetworkAEGate;
using SyveTor.Payment.Gates.PayzeGate;
using SyveTor.Payment.Gates.PesapalGate;
using SyveTor.Payment.Gates.VivaWalletGate;
using SyveTor.Payment.Model;
using SyveTor.Payment.Tasks;
using SyveTor.Texts;

namespace SyveTor.Payment
{
    /// <summary>
    /// Payments and the client's saved bank cards. A payment starts with InitPaymentIntent; the
    /// payment server (the configured server) names the gate, and the gate runs the payment.
    /// </summary>
    public class PaymentModule : ControllableModule<PaymentModule, PaymentModel, PaymentController, IPaymentFrontend>
    {
        public PaymentIntent PaymentIntent { get; private set; }

        public decimal MinAmount => Model.MinAmount;

        /// <summary>
        /// Raised when a make-payment request got no answer: the payment may have gone through,
        /// so the orders are checked before paying again.
        /// </summary>
        public bool IsNeedToMakeOrdersRequest { get; set; }

        public PaymentModule()
        {
            Type = ModuleType.Payment;
        }

        private Task<TResponse> ExecuteAsync<TResponse>(BaseLpWebRequest request) where TResponse : BaseLpWebResponse, new()
        {
            Model.PaymentServerUrl = Engine.Instance.Configuration.Server.Combine(string.Empty);
            return new LpTask<TResponse>().ExecuteAsync(request);
        }

        public void InitPaymentIntent(IPaymentObject paymentObject)
        {
            PaymentIntent = new PaymentIntent(paymentObject);
        }

        public void SetPaymentMethod(PaymentMethod method)
        {
            if (PaymentIntent != null)
            {
                PaymentIntent.PaymentMethod = method;
            }

            Model.LastPaymentMethod = method;
            Save();
            LpAnalytics.TrackSelectPaymentMethod(method.PaymentTypeStr);
        }

        public void OnEnterTotal(decimal amount)
        {
            PaymentIntent.PaymentObject.Total = amount;
            Controller.UpdateCheckoutScreen();
        }

        /// <summary>
        /// Asks which gate takes this payment; false when the server names none the app has.
        /// </summary>
        public async Task<bool> GetGateSettings()
        {
            var response = await ExecuteAsync<GateSettingsResponse>(new GateSettingsRequest());
            if (!response.Ok)
            {
                return false;
            }

            if (response.MinAmount.HasValue)
            {
                Model.MinAmount = response.MinAmount.Value;
            }

            PaymentIntent.Gate = CreateGate(response.GateType);
            if (PaymentIntent.Gate == null)
            {
                LpLogger.LOG_E($"No gate for {response.GateType}");
                return false;
            }

            return true;
        }

        private static BaseGate CreateGate(GateType type)
        {
            switch (type)
            {
                case GateType.Best2Pay:
                    return new Best2Pay();
                case GateType.Cibpay:
                    return new Cibpay();
                case GateType.Fondy:
                    return new Fondy();
                case GateType.FreedomPayCis:
                    return new FreedomPayCis();
                case GateType.NetworkAE:
                    return new NetworkAE();
                case GateType.Payze:
                    return new Payze();
                case GateType.Pesapal:
                    return new Pesapal();
                case GateType.VivaWallet:
                    return new VivaWallet();
                default:
                    return null;
            }
        }

        public async Task<bool> GetBankCards()
        {
            var response = await ExecuteAsync<GetCardsResponse>(new GetBankCardsRequest());
            if (!response.Ok)
            {
                return false;
            }

            Model.BankCards = response.Cards;
            await SaveAsync();
            return true;
        }

        /// <summary>
        /// Reloads the cards and selects the one that was not there before (the card just added).
        /// </summary>
        public async Task GetCardsAndSelectNew()
        {
            var knownCardIds = Model.BankCards.Select(card => card.BankCardId).ToList();
            if (!await GetBankCards())
            {
                Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR);
                return;
            }

            var newCard = Model.BankCards.FirstOrDefault(card => !knownCardIds.Contains(card.BankCardId));
            if (newCard != null)
            {
                SetPaymentMethod(new PaymentMethod(PaymentMethodType.BANK_CARD) { CardId = newCard.BankCardId });
                PaymentIntent?.PaymentObject.OnBankCardAdded();
            }

            Controller.UpdateCheckoutScreen();
        }

        /// <summary>
        /// Saves the card at the payment server; on success the card gets its id.
        /// </summary>
        public async Task<bool> AddBankCard(BankCard card)
        {
            var response = await ExecuteAsync<AddCardResponse>(new AddBankCardRequest(card));
            if (!response.Ok || response.CardId <= 0)
            {
                return false;
            }

            card.BankCardId = response.CardId;
            return true;
        }

        public async Task<DeleteBankCardResponse> DeleteBankCard(BankCard card)
        {
            var response = await ExecuteAsync<DeleteBankCardResponse>(new DeleteBankCardRequest(card));
            if (response.Ok && response.Result)
            {
                Model.BankCards.RemoveAll(c => c.BankCardId == card.BankCardId);
                Model.RequiredVerificationBankCards.Remove(card.BankCardId);
                if (Model.LastPaymentMethod.CardId == card.BankCardId)
                {
                    Model.LastPaymentMethod = new PaymentMethod(PaymentMethodType.NotSelected);
                }

                if (PaymentIntent != null && PaymentIntent.PaymentMethod.CardId == card.BankCardId)
                {
                    PaymentIntent.PaymentMethod = new PaymentMethod(PaymentMethodType.NotSelected);
                }

                await SaveAsync();
            }

            return response;
        }

        public async Task<bool> DeleteAllBankCards()
        {
            foreach (var card in Model.BankCards.ToList())
            {
                var response = await DeleteBankCard(card);
                if (!response.Ok || !response.Result)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Drops the verification marks of cards that are no longer saved.
        /// </summary>
        public async Task CheckCardsVerification()
        {
            var goneCardIds = Model.RequiredVerificationBankCards.Keys
                .Where(id => Model.BankCards.All(card => card.BankCardId != id)).ToList();
            if (goneCardIds.Count == 0)
            {
                return;
            }

            goneCardIds.ForEach(id => Model.RequiredVerificationBankCards.Remove(id));
            await SaveAsync();
        }

        /// <summary>
        /// Fills the gate's page URL, return URL and transaction id. A lost connection is thrown
        /// as NoInternetException; false when no page to open came back.
        /// </summary>
        public async Task<bool> GetEnrollSettings(bool requireRedirectUrl = false, bool isSbpCard = false)
        {
            var gate = PaymentIntent.Gate;
            gate.Url = null;
            gate.RedirectUrl = null;
            gate.TransactionId = null;

            var response = await ExecuteAsync<GetEnrollSettingsResponse>(new GetEnrollSettingsRequest(isSbpCard));
            if (response.ErrorException is NoInternetException)
            {
                throw response.ErrorException;
            }

            return response.Ok && !string.IsNullOrEmpty(gate.Url)
                   && (!requireRedirectUrl || !string.IsNullOrEmpty(gate.RedirectUrl));
        }

        public async Task<string> GetBankCardToken(string transactionId)
        {
            var response = await ExecuteAsync<GetBankCardTokenResponse>(new GetBankCardTokenRequest(transactionId));
            return response.Ok ? response.Token : null;
        }

        /// <summary>
        /// Null (after telling the user) when the payment server did not answer.
        /// </summary>
        public async Task<MakePayment3DsResponse> MakePaymentWith3DsLink()
        {
            var response = await ExecuteAsync<MakePayment3DsResponse>(new MakePayment3DsRequest());
            if (!response.Ok)
            {
                OnMakePaymentRequestFailed(response);
                return null;
            }

            return response;
        }

        /// <summary>
        /// Makes a payment with no bank page and completes or fails the payment object.
        /// </summary>
        public async Task<bool> MakePayment()
        {
            var response = await ExecuteAsync<MakePaymentResponse>(new MakePaymentRequest());
            if (!response.Ok)
            {
                OnMakePaymentRequestFailed(response);
                return false;
            }

            await SaveAsync();
            switch (response.Status)
            {
                case PaymentStatus.Success:
                case PaymentStatus.Duplicate:
                    await PaymentIntent.PaymentObject.OnMakePaymentCompleted();
                    return true;
                default:
                    PaymentIntent.ResetUniquePaymentId();
                    // No page closes and no screen shows after this payment to show a postponed
                    // message: the refusal is asked for at once.
                    PaymentIntent.PaymentObject.OnMakePaymentFailed(response.Message, false, null, true);
                    return false;
            }
        }

        private void OnMakePaymentRequestFailed(BaseLpWebResponse response)
        {
            LpLogger.LOG_E($"{response} failed: {response.StatusCode}", response.ErrorException);
            if (response.IsNoInternetExceptionThrown())
            {
                Controller.CreateOkMessage(I18N.PAYMENT_ERROR_NO_INTERNET_HEADER);
                return;
            }

            // The request may have reached the server.
            IsNeedToMakeOrdersRequest = true;
            Controller.CreateOkMessage(I18N.PAYMENT_ERROR_SERVER_ERROR);
        }
    }
}
