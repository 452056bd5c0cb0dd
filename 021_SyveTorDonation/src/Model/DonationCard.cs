/*
 * Represents a donation card built from an XML content element. Create reads the base card fields,
 * the suggested price, the purpose text, a list of payment purposes and an optional commission.
 * GetCardTypeString returns the same "make-payment" type that DonationModule.UpdateCard matches
 * before it calls Create. Clicking the card sends it through the module's controller to the
 * frontend.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.Donation.Model
{
    [Serializable]
    public class DonationCard : Card
    {
        /*  - Свойства  --------------------------------------------------------------------------*/
        public decimal PaymentPriceSuggest
        {
            get => paymentPriceSuggest;
            set => paymentPriceSuggest = value;
        }

        public decimal Commission
        {
            get => commission;
            set => commission = value;
        }

        public string PaymentPurposeText
        {
            get => paymentPurposeText;
            set => paymentPurposeText = value;
        }

        public List<DonationPurpose> PaymentPurposes { get; set; }

        /*  - Поля  ------------------------------------------------------------------------------*/
        private decimal paymentPriceSuggest;
        private decimal commission;
        private string paymentPurposeText;


        /*  - Конструкторы  ----------------------------------------------------------------------*/
        public DonationCard(int id, long version, string previewText, int sectionId, long priority,
            string imageUrl) : base(id, version, previewText, sectionId, priority, imageUrl, null)
        {
        }

        /*  - Методы  ----------------------------------------------------------------------------*/
        public static DonationCard Create(XElement element)
        {
            // Priority is read with GetAttributeValueTag and narrowed to int, then widened to the
            // long priority parameter.
            var card = new DonationCard(Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                element.GetAttributeValue("image-url-part"))
            {
                // The invariant culture makes text such as "150.50" parse as 150.50 whatever the
                // device locale is. A locale that uses a comma for decimals would otherwise
                // misread the point.
                PaymentPriceSuggest = Convert.ToDecimal(
                    element.GetAttributeValueTag("payment-price-suggest"),
                    CultureInfo.InvariantCulture),
                PaymentPurposeText = element.GetCData("payment-purpose-text"),
                PaymentPurposes = new List<DonationPurpose>()
            };


            // Each payment-purpose entry under payment-purposes becomes a DonationPurpose, taking
            // its id attribute and its text content.
            var elements =
                element.GetElementsList("payment-purposes", "payment-purpose");
            foreach (var el in elements)
            {
                var text = el.Value;
                var textId = Convert.ToInt32(el.GetAttributeValue("id"));

                card.PaymentPurposes.Add(new DonationPurpose(textId, text));
            }

            // Commission is optional, and without the element it stays at decimal's default of 0.
            if (element.Contains("commission"))
            {
                var elementCommission = element.GetElement("commission");
                card.Commission = Convert.ToDecimal(
                    elementCommission.GetAttributeValue("value"),
                    CultureInfo.InvariantCulture);
            }

            return card;
        }

        public override string GetCardTypeString()
        {
            return "make-payment";
        }

        public override void OnClicked()
        {
            // Reaches the controller through the module singleton, and the controller forwards the
            // card to the frontend.
            BaseModule<DonationModule, DonationModel>.Instance.Controller.OnClickedCard(this);
        }
    }
}
