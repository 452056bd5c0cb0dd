/*
 * Invite-a-friend coupon card built from XML with a header, a link prefix, optional bonus entries
 * and wall texts. GetWallText picks a random wall text, preferring long ones, fills in the user's
 * personal promo code and rebuilds LpLink from the prefix and that text's link tail. OnClicked
 * makes sure a non-expired personal promo code exists, generating one in the background when
 * needed, before it shows the invite screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Internal;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;
using SyveTor.Core.Network;
using SyveTor.Core.Texts;
using SyveTor.Core.Tasks;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Model
{
	[Serializable]
	public class InviteFriendCard : Coupon
	{
		/// <summary>
		/// Rebuilt on every GetWallText call, so it matches the wall text returned last.
		/// </summary>
		public string LpLink;
		public List<WallText> WallTexts;
		public string LpLinkWithoutPrefix;
		public string Header;
		public List<InviteFriendBonus> InviteFriendBonuses;

		public String GetWallText()
		{
			if (WallTexts == null || WallTexts.Count == 0)
			{
				return "";
			}

			// Long texts are preferred, and when none is marked long every text is a candidate.
			// With three texts of which one is long, that one is always returned.
			var longWallTextes = WallTexts.Where(text => text.IsLongText).ToList();

			if (longWallTextes.Count == 0)
			{
				longWallTextes = WallTexts.ToList();
			}

			if (longWallTextes.Count == 0)
			{
				return "";
			}

			var random = new Random();
			var randomIndex = random.Next(0, longWallTextes.Count);
			var randomWallText = longWallTextes[randomIndex];
			var linkTail = randomWallText.LinkTail;

			LpLink = LpLinkWithoutPrefix + linkTail;
			// The personal promo code replaces {0} in the chosen text through string.Format.
			return string.Format(randomWallText.Value, Engine.Instance.User.PersonalPromocode);
		}

		public InviteFriendCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) : 
				base(id, version, previewText, sectionId, priority, imageUrl, null, null)
		{ }

		public static InviteFriendCard Create(System.Xml.Linq.XElement element)
		{
			var card = new InviteFriendCard(
				Convert.ToInt32(element.GetAttributeValue("card-id")),
				long.Parse(element.GetAttributeValue("version")),
				element.GetCData("previewtext"),
				Convert.ToInt32(element.GetAttributeValue("section-id")),
				Convert.ToInt32(element.GetAttributeValueTag("priority")),
				element.GetAttributeValue("image-url-part")) { Header = element.GetCData("header")};

			card.LpLinkWithoutPrefix = element.GetCData("lplink");
			card.WallTexts = new List<WallText>();
			card.InviteFriendBonuses = new List<InviteFriendBonus>();
			
			// Bonuses are read only when a bonuses element exists, and a bonus without
			// you-will-get-points gets -1 points.
			var hasElement = element.Contains("bonuses");
			
			if (hasElement)
			{
				foreach (var el in element.GetElementsList("bonuses", "bonus"))
				{
					var priority = Convert.ToInt32(el.GetAttributeValue("priority"));
					var description = el.Value;
					var younWillGetPoints = el.Attribute("you-will-get-points") != null ? Convert.ToInt32(el.GetAttributeValue("you-will-get-points")) : -1;

					card.InviteFriendBonuses.Add(new InviteFriendBonus(description, priority, younWillGetPoints));
				}
			}
			
			// A wall text without link-tail gets an empty tail, and one without long-text counts
			// as short.
			foreach(var el in element.GetElementsList("walltexts", "walltext"))
			{
				var value = el.Value;
				var linkTail = el.Attribute("link-tail") != null ? el.GetAttributeValue("link-tail") : "";
				var size = el.Attribute("long-text") != null &&  Convert.ToBoolean(el.GetAttributeValue("long-text"));

				card.WallTexts.Add(new WallText(value, linkTail, size));
			}
			
			return card;
		}

		public override string GetCardTypeString()
		{
			return "invite-friend";
		}
		
		public override void OnClicked()
		{
			// A code whose expiration timestamp is at or before the current server time is
			// cleared, so it is regenerated below.
			if (Engine.Instance.User.PersonalPromocode != null && Engine.Instance.User.PersonalPromocodeExpirationTimestamp <= LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow))
			{
				LpLogger.LOG_I("Promo code: " + Engine.Instance.User.PersonalPromocode + " for invite friend has expired");

				Engine.Instance.User.PersonalPromocode = null;
			}

			if (Engine.Instance.User.PersonalPromocode == null)
			{
				LpLogger.LOG_I("No valid promo code for invite friend found. Trying to get one.");

				LpBackend.Instance.Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);

				// Generation runs on a thread-pool task. The loading indicator is hidden whatever
				// the result, and then either the invite screen or an unavailable-function message
				// is shown.
				Task.Run(async () =>
				{
					var task = new GeneratePromoCodeTask();

					var result = await task.Execute();

					LpBackend.Instance.Frontend.HideLoadingIndicator();

					if (result.Result == TaskResultEnum.OK)
					{
						LpBackend.Instance.Frontend.ShowInviteFriendScreen(this);
					}
					else
					{
						MessagesConstructor.CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE, null);
					}
				});
			}
			else
			{
				LpLogger.LOG_I("Promo code: " + Engine.Instance.User.PersonalPromocode + " for invite friend is available");
				LpBackend.Instance.Frontend.ShowInviteFriendScreen(this);
			}
		}

		public override LPImage CreateBigImage(string imageUrl)
		{
			// Uses a fixed 400 by 800 size in place of the controller's card size that Coupon
			// uses.
			return new LPImage(new ImageSize(400, 800), imageUrl, "card-image");
		}

		/// <summary>
		/// Immutable wall text holding a format string, the link tail appended to
		/// LpLinkWithoutPrefix, and whether it counts as long.
		/// </summary>
		[Serializable]
		public class WallText
		{
			public readonly string Value;
			public readonly string LinkTail;
			public readonly bool IsLongText;

			public WallText(string value, string linkTail, bool isLongText = false)
			{
				Value = value;
				LinkTail = linkTail;
				IsLongText = isLongText;
			}
		}

		/// <summary>
		/// Immutable bonus entry read from a bonus element, holding its text, priority and point
		/// value, which is -1 when the attribute is absent.
		/// </summary>
		[Serializable]
		public class InviteFriendBonus
		{
			public readonly string Description;
			public readonly int Priority;
			public readonly int Points;

			public InviteFriendBonus(string description, int priority, int points)
			{
				Description = description;
				Priority = priority;
				Points = points;
			}
		}
	}
}
