/*
 * Invite-friend card parsed from server XML. Besides the base card fields, it holds a header, a
 * link prefix, share texts with optional link tails, and bonuses sorted by descending priority.
 * GetWallText picks one share text at random, rebuilds LpLink from the prefix and that text's
 * tail, and fills the personal promo code into the text. Clicking the card hands it to the
 * controller.
 */
using SyveTor.Content.Model;
using SyveTor.Core.Logger;
using SyveTor.InviteFriend.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using static SyveTor.Core.Tasks.XElementExtentions;

namespace SyveTor.InviteFriend.Model
{
	[Serializable]
	public class InviteFriendCard : Card
	{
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

		[Serializable]
		public class InviteFriendBonus : IComparable<InviteFriendBonus>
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
			/// <summary>
			/// Negated so List.Sort orders the highest priority first: priorities 1, 5, 3 sort to
			/// 5, 3, 1.
			/// </summary>
			public int CompareTo(InviteFriendBonus other)
			{
				return -1 * Priority.CompareTo(other.Priority);
			}
		}

		public string LpLink { get; private set; }
		public string LpLinkWithoutPrefix { get; private set; }
		public string Header { get; private set; }
		public List<WallText> WallTexts { get; } = new List<WallText>();
		public List<InviteFriendBonus> InviteFriendBonuses { get; } = new List<InviteFriendBonus>();

		public InviteFriendCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) : base(id, version, previewText, sectionId, priority, imageUrl)
		{
		}

		public string GetWallText()
		{
			if (WallTexts.Count == 0)
			{
				return "";
			}
			// Long texts are preferred; only when none is marked long is the whole list used.
			var longText = WallTexts.Where(text => text.IsLongText).ToList();
			if (longText.Count == 0)
			{
				longText = WallTexts.ToList();
			}
			if (longText.Count == 0)
			{
				return "";
			}
			var index = new Random().Next(0, longText.Count);
			var currentItem = longText[index];
			var linkTail = currentItem.LinkTail;
			// Side effect: each call may change LpLink, so read it after the text it belongs to.
			LpLink = LpLinkWithoutPrefix + linkTail;
			// The text's {0} placeholder receives the current promo code, which formats as empty
			// if none is held.
			return string.Format(currentItem.Value, InviteFriendModule.Instance.Model.PersonalPromocode);
		}

		public static InviteFriendCard Create(XElement element)
		{
			var card = new InviteFriendCard(
				Convert.ToInt32(element.GetAttributeValue("card-id")),
				long.Parse(element.GetAttributeValue("version")),
				element.GetCData("previewtext"),
				Convert.ToInt32(element.GetAttributeValue("section-id")),
				Convert.ToInt32(element.GetAttributeValueTag("priority")),
				element.GetAttributeValue("image-url-part"));

			card.Header = element.GetCData("header");
			card.LpLinkWithoutPrefix = element.GetCData("lplink");
			if (element.Contains("bonuses"))
			{
				foreach (var bonusElement in element.GetElementsList("bonuses", "bonus"))
				{
					int bonusPriority = Convert.ToInt32(bonusElement.GetAttributeValue("priority"));
					string description = bonusElement.Value;
					// A missing you-will-get-points attribute yields -1 points.
					int points = bonusElement.Attribute("you-will-get-points") != null ? Convert.ToInt32(bonusElement.GetAttributeValue("you-will-get-points")) : -1;
					card.InviteFriendBonuses.Add(new InviteFriendBonus(description, bonusPriority, points));
				}
				// Sorted only when a bonuses element exists; otherwise the list stays empty.
				card.InviteFriendBonuses.Sort();
			}
			foreach (XElement textElement in element.GetElementsList("walltexts", "walltext"))
			{
				var value = textElement.Value;
				// Absent attributes default to an empty link tail and a text that is not long.
				var linkTail = textElement.Attribute("link-tail") != null ? textElement.GetAttributeValue("link-tail") : "";
				var isLongText = textElement.Attribute("long-text") != null ? Convert.ToBoolean(textElement.GetAttributeValue("long-text")) : false;
				card.WallTexts.Add(new WallText(value, linkTail, isLongText));
			}

			return card;
		}

		public override string GetCardTypeString()
		{
			return "invite-friend";
		}

		public override void OnClicked()
		{
			// The returned task is not awaited; the controller itself shows the screen or the
			// error message.
			InviteFriendModule.Instance.Controller.OnClickedAsync(this);
		}
	}
}
