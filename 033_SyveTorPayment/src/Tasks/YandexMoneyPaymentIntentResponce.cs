/*
 * Holds the Yandex Money fields of a payment intent read from XML and moves the payment on.
 * ParsePaymentInfo fills the five properties from child elements of the payment info. Proceed then
 * either polls the payment status directly or builds a cashdesk URL from those properties and
 * opens it as a web page. A known card that needs no 3DS takes the polling path and never sees the
 * page.
 */
using System.Globalization;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Payment.Model;

namespace SyveTor.Payment.Tasks
{
    public class YandexMoneyPaymentIntentResponce : BasePaymentIntentResponce
    {
        public string              ShopId         { get; set; }
        public string              Scid           { get; set; }
        public string              CustomerNumber { get; set; }
        public string              PaymentType    { get; set; }
        public string              OrderNumber    { get; set; }

        public YandexMoneyPaymentIntentResponce(XElement responseString) : base(responseString)
        {
        }

        /// <summary>
        /// Each child element must be present, because a missing one makes Element return null and
        /// reading .Value then throws.
        /// </summary>
        public override void ParsePaymentInfo(XElement paymentInfo)
        {
            ShopId         = paymentInfo.Element("shop-id").Value;
            Scid           = paymentInfo.Element("scid").Value;
            CustomerNumber = paymentInfo.Element("customer-number").Value;
            PaymentType    = paymentInfo.Element("payment-type").Value;
            OrderNumber    = paymentInfo.Element("order-number").Value;
        }

        /// <summary>
        /// The method is async void, so callers cannot await it or catch its exceptions.
        /// </summary>
        public override async void Proceed(BankCard _card, bool _needToRememberCard, decimal amount, decimal fee,
                                           string _cvv, string _pan, string _name, int _month, int _year)
        {
            // A remembered card without 3DS skips the web page, and the flow goes straight to
            // GetPaymentStatusTask.
            if (_card != null && _card.KnownCard && !_card.Need3DS)
            {
                LpLogger.LOG_I("Will pay with known card with no 3ds");
                await new GetPaymentStatusTask(true).Execute();
                return;
            }

            string demoUrl    = "https://m.demomoney.yandex.ru/cashdesk/2.0/";
            string releaseUrl = "https://m.money.yandex.ru/cashdesk/2.0/";
            // The release cashdesk is used only when the stored server URL maps to the release
            // server, and every other server gets the demo cashdesk.
            string url = Server.GetServerByUrl(Engine.Instance.PersistenceFields.ServerUrl) == Server.RELEASE_SERVER ? releaseUrl : demoUrl;
            // This one scid value forces the release cashdesk even on servers that are not the
            // release server.
            if (Scid == "56633")
            {
                url = releaseUrl;
            }

            // string.Format below fills placeholders 0 to 5 in this order: Scid, ShopId, amount,
            // CustomerNumber, PaymentType, OrderNumber.
            url += "?scid={0}&shopId={1}&sum={2}&customerNumber={3}&paymentType={4}&orderNumber={5}&rebillingOn=true";

            // The loading indicator is hidden before the payment page opens.
            LpBackend.Instance.Frontend.HideLoadingIndicator();
            // The "F" format with en-US culture always gives a dot and two decimals whatever the
            // device locale, so 1234.5 becomes "1234.50".
            PaymentModule.Instance.Frontend.OpenPaymentProcessingWebPage("", string.Format(url, Scid, ShopId,
                                                                                           amount.ToString("F",
                                                                                                        new CultureInfo(
                                                                                                            "en-US")),
                                                                                           CustomerNumber, PaymentType,
                                                                                           OrderNumber));
        }
    }
}
