/*
 * A serializable content card built from an XML card element. Create reads the id, version,
 * preview text, section, priority and image URL part, passes null as the base constructor's last
 * argument, then sets the prompt text. Its type string "enter-promo-code" is the same type
 * PromoCodeModule.UpdateCard dispatches on. A click hands the card to the module's controller.
 */
using System;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.PromoCode.Model
{
    [Serializable]
    public class EnterPromoCodeCard : Card
    {
        string _textToAskPromoCode;

        /// <summary>
        /// Write-only: the prompt text is stored in the field but nothing in this class reads it
        /// back.
        /// </summary>
        public string TextToAskPromoCode { set => _textToAskPromoCode = value; }

        public EnterPromoCodeCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) :
            base(id, version, previewText, sectionId, priority, imageUrl, null)
        {
        }

        public static EnterPromoCodeCard Create(XElement element)
        {
            var card = new EnterPromoCodeCard(Convert.ToInt32(element.GetAttributeValue("card-id")),
                                            long.Parse(element.GetAttributeValue("version")),
                                            element.GetCData("previewtext"),
                                            Convert.ToInt32(element.GetAttributeValue("section-id")),
                                            Convert.ToInt32(element.GetAttributeValueTag("priority")),
                                            element.GetAttributeValue("image-url-part")){
                                            TextToAskPromoCode = element.GetCData("text-to-ask-promo-code")};

            return card;
        }

        public override string GetCardTypeString()
        {
            return "enter-promo-code";
        }

        public override void OnClicked()
        {
            // The call is not awaited, so OnClicked returns before the controller's work finishes.
            PromoCodeModule.Instance.Controller.OnClickedAsync(this);
        }
    }
}
