/*
 * Feeds the invite-friend feature from server data. Sync responses store the personal promo code
 * and expiry, and card updates add parsed invite-friend cards. An explicit request can ask the
 * server to generate a code, and its response writes straight into the same model. Sync and card
 * data are ignored while the partner module demands a referral promo code, and the module reports
 * itself disabled then, hiding its cards.
 */
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.InviteFriend.Model;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.InviteFriend.Tasks;
using System;
using SyveTor.Core.Analytics;
using SyveTor.Content.Utils;

namespace SyveTor.InviteFriend
{
	public class InviteFriendModule : ControllableModule<InviteFriendModule, InviteFriendModel, InviteFriendController, IInviteFriendFrontend>, ISyncHandler, ICardHandler
	{
		public string InviteFriendPromoCode => Model.PersonalPromocode;

		public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
		{

		}

		/// <summary>
		/// Both conditions are needed: with no cards the controller has no card to show, and a
		/// required referral code suppresses the feature.
		/// </summary>
		public override bool Enabled => Model.InviteFriendCards.Count > 0 && !PartnerModule.Instance.IsReferralPromoCodeRequired();

		public async Task<bool> GeneratePromoCodeAsync()
		{
			// A successful response's Parse stores the new code and expiry on this module's model,
			// so callers only need the Ok flag.
			var response = await new LpTask<GeneratePromoCodeResponse>().ExecuteAsync(new GeneratePromoCodeRequest());
			return response.Ok;
		}

		public void ProceedWithSyncResponse(XElement element)
		{
			if (PartnerModule.Instance.IsReferralPromoCodeRequired())
			{
				return;
			}
			if (element.Contains("invite-friend-promo-code"))
			{
				var promoCodeElement = element.GetElement("invite-friend-promo-code");
				var promoCode = promoCodeElement.GetAttributeValue("code");
				var promoCodeExp = Convert.ToInt64(promoCodeElement.GetAttributeValue("expiration-timestamp"));
				Model.PersonalPromocode = promoCode;
				Model.PersonalPromocodeExp = promoCodeExp;
			}
			// Saved even when the sync carries no promo code element.
			Save();
		}

		public Card UpdateCard(XElement element, string type)
		{
			Card result = null;
			// Returns null for other card types or while a referral code is required, so the card
			// is not kept.
			if (type == "invite-friend" && !PartnerModule.Instance.IsReferralPromoCodeRequired())
			{
				InviteFriendCard inviteFriendCard = InviteFriendCard.Create(element);
				ListUtils.SwapOrAddCard(Model.InviteFriendCards, inviteFriendCard);
				result = inviteFriendCard;
			}
			return result;
		}

		public void RemoveCard(int id)
		{
			Model.InviteFriendCards.RemoveAll(c => c.Id == id);
		}

		public IList<Card> GetCards()
		{
			List<Card> result = new List<Card>();
			// An empty list, not null, when disabled.
			if (Enabled)
			{
				result.AddRange(Model.InviteFriendCards);
			}

			return result;
		}
	}
}

namespace SyveTor.InviteFriend.Tasks
{
	public class GeneratePromoCodeRequest : BaseLpXmlRequest
	{
		public GeneratePromoCodeRequest() : base("generate-invite-friend-promo-code")
		{
		}

		protected override void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("request");
			writer.WriteAttributeString("type", Name);
			writer.WriteAttributeString("protocol-version", "9");
			writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
			writer.WriteEndElement();
		}
	}
}

namespace SyveTor.InviteFriend.Tasks
{
	public class GeneratePromoCodeResponse : BaseLpXmlResponse
	{
		public override void Parse(XElement rootElement)
		{
			var promoCodeElement = rootElement.GetElement("invite-friend-promo-code");
			var promoCode = promoCodeElement.GetAttributeValue("code");
			var promoCodeExp = Convert.ToInt64(promoCodeElement.GetAttributeValue("expiration-timestamp"));
			InviteFriendModule.Instance.Model.PersonalPromocode = promoCode;
			InviteFriendModule.Instance.Model.PersonalPromocodeExp = promoCodeExp;
		}
	}
}
