using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// An order paid by bank card through each gate the payment server can name: the gate's own
    /// requests, its page (the card number typed there decides) and its reading of the answer.
    /// </summary>
    [Collection("Engine")]
    public class PaymentGateTests
    {
        /// <summary>
        /// The payment web view: loads the gate's page, types the card number into its form,
        /// submits it and hands the page it lands on to the payment controller.
        /// </summary>
        public class PaymentWebView : DispatchProxy
        {
            public static string CardNumber;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                RecordingFrontend.Calls.Add(targetMethod.Name);
                if (targetMethod.Name == nameof(IPaymentFrontend.OpenPaymentWebPage) || targetMethod.Name == nameof(IPaymentFrontend.OpenPaymentWebPageHtml))
                {
                    var url = (string) args[targetMethod.Name == nameof(IPaymentFrontend.OpenPaymentWebPage) ? 0 : 1];
                    Task.Run(() => PassPage(url));
                }

                var type = targetMethod.ReturnType;
                return type.IsValueType && type != typeof(void) ? System.Activator.CreateInstance(type) : null;
            }

            private static async Task PassPage(string url)
            {
                using (var client = new HttpClient())
                {
                    var page = await client.GetStringAsync(url);
                    var action = new System.Uri(new System.Uri(url), Regex.Match(page, "action=\"([^\"]+)\"").Groups[1].Value);
                    var reply = await client.PostAsync(action, new FormUrlEncodedContent(new[] { new System.Collections.Generic.KeyValuePair<string, string>("pan", CardNumber) }));
                    await PaymentModule.Instance.Controller.OnRedirect(reply.RequestMessage.RequestUri.ToString(), await reply.Content.ReadAsStringAsync());
                }
            }
        }

        [Theory]
        [InlineData("Best2Pay")]
        [InlineData("Cibpay")]
        [InlineData("Fondy")]
        [InlineData("FreedomPayCis")]
        [InlineData("NetworkAE")]
        [InlineData("Payze")]
        [InlineData("Pesapal")]
        [InlineData("VivaWallet")]
        public void AGateRefusesACardEndingInAnEvenDigitAndPaysWithAnother(string gate)
        {
            using (var app = OrderingAndSurveysTests.StartRegistered())
            {
                var store = OrderingAndSurveysTests.ServerStore(app);
                store.Data["ordering"]["gate"] = gate;
                // Some gates first ask for personal questions (birthday, e-mail, phone) left
                // unanswered: this guest is asked none.
                SyveTor.User.UserModule.Instance.Model.Fields.Clear();
                var frontend = (IPaymentFrontend) typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create), 2, System.Type.EmptyTypes)
                    .MakeGenericMethod(typeof(IPaymentFrontend), typeof(PaymentWebView)).Invoke(null, null);
                PaymentModule.Instance.SetController(new PaymentController(frontend));
                var module = OrderingAndSurveysTests.FillCartAndCheckOut();
                Assert.Equal(gate, PaymentModule.Instance.PaymentIntent.Gate.GetType().Name);
                PaymentModule.Instance.SetPaymentMethod(new PaymentMethod(PaymentMethodType.BANK_CARD));

                var publicId = Engine.Instance.Credentials.PublicId;
                bool Pay() => module.Controller.HandlePaymentRequestForMakeOrder(false, null).GetAwaiter().GetResult();

                // A gate that keeps cards takes the card on its page first, the payment comes with
                // the next tap; the others take the card on the payment's page.
                var keepsCards = PaymentModule.Instance.PaymentIntent.Gate.IsSupportAddCard;
                PaymentWebView.CardNumber = "4111 1111 1111 1112";
                Assert.False(Pay());
                Assert.False(store.Orders.ContainsKey(publicId) || store.BankCards.ContainsKey(publicId) && store.BankCards[publicId].Count > 0);

                PaymentWebView.CardNumber = "4111 1111 1111 1111";
                if (keepsCards)
                {
                    Assert.False(Pay());
                    var added = Stopwatch.StartNew();
                    while (PaymentModule.Instance.PaymentIntent.ShouldAddBankCard() && added.Elapsed.TotalSeconds < 20)
                    {
                        Thread.Sleep(50);
                    }

                    Assert.Equal("•••• 1111", (string) store.BankCards[publicId].Single()["mask"]);
                }

                Assert.True(Pay());
                Assert.Equal("BANK_CARD", (string) store.Orders[publicId].Single()["paymentType"]);
            }
        }
    }
}
