/*
 * Card that opens promo-code entry when clicked; Create reads the common attributes and the ask
 * text from XML.
 */
using System;
using SyveTor.Core.Network;
using SyveTor.Core.UI;
using SyveTor.Core.Utils.Actions;

namespace SyveTor.Core.Model
{
	[Serializable]
	public class EnterPromoCodeCard : Coupon
	{
		/// <summary>
		/// Set from the text-to-ask-promo-code CDATA through the write-only TextToAskPromoCode
		/// property.
		/// </summary>
		private string _textToAskPromoCode;

		public string TextToAskPromoCode
		{
			set { _textToAskPromoCode = value; }
		}

		public EnterPromoCodeCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) : 
				base(id, version, previewText, sectionId, priority, imageUrl, null, null)
		{ }

		public static EnterPromoCodeCard Create(System.Xml.Linq.XElement element)
		{
			var card = new EnterPromoCodeCard(
				Convert.ToInt32(element.GetAttributeValue("card-id")),
				long.Parse(element.GetAttributeValue("version")),
				element.GetCData("previewtext"),
				Convert.ToInt32(element.GetAttributeValue("section-id")),
				Convert.ToInt32(element.GetAttributeValueTag("priority")),
				element.GetAttributeValue("image-url-part")) {
								TextToAskPromoCode = element.GetCData("text-to-ask-promo-code") };
			return card;
		}
		
		public override string GetCardTypeString()
		{
			return "enter-promo-code";
		}

		public override void OnClicked()
		{
			// The partner setting picks the screen. Without literal promo codes the coupon
			// promo-code screen opens. Otherwise a PromoCodeAction goes to the literal screen,
			// with the localized header and subtitle, back navigation allowed and no referral
			// flag.
			if (!PartnerSpecificSettings.IsLiteralPromoCode)
			{
				LpBackend.Instance.Frontend.ShowEnterCouponPromocodeScreen();
				return;
			}
			var action = new PromoCodeAction()
			{
				Description = Texts.I18N.PROMOCODE_SUBTITLE,
				Header = Texts.I18N.PROMOCODE_HEADER,
				CanGoBack = true,
				IsReferralPromoCode = false
			};
			LpBackend.Instance.Frontend.ShowLiteralPromoCodeScreen(action);
		}
	}
}
