/*
 * Card whose buttons are phone numbers. Create turns every call-button descendant, in document
 * order, into a ButtonItem with its priority, text and phone. OnClicked dials directly when there
 * is exactly one button and opens a selection screen when there are more.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.UI;

namespace SyveTor.Core.Model
{
	[Serializable]
	public class MakeCallCard : MultiItemCard
	{
		public MakeCallCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) : base(id, version, previewText, sectionId, priority, imageUrl) { }

		public static MakeCallCard Create(System.Xml.Linq.XElement element)
		{
			var card = new MakeCallCard(
				Convert.ToInt32(element.GetAttributeValue("card-id")),
				long.Parse(element.GetAttributeValue("version")),
				element.GetCData("previewtext"),
				Convert.ToInt32(element.GetAttributeValue("section-id")),
				Convert.ToInt32(element.GetAttributeValueTag("priority")),
				element.GetAttributeValue("image-url-part"));

			card.Buttons = new List<ButtonItem>();
			foreach (var el in element.Descendants("call-button"))
			{
				var priority = Convert.ToInt32(el.GetAttributeValue("priority"));
				var text = el.GetCData("text");
                var phone = el.GetCData("phone");
                card.Buttons.Add(new ButtonItem(priority, text, phone));
			}
			return card;
		}
		
		public override string GetCardTypeString()
		{
			return "make-call";
		}

        public override void OnClicked()
        {
			// No buttons, or a single button with an empty phone, only logs an error, and nothing
			// is shown to the user.
			if (Buttons.Count == 0)
			{
				LpLogger.LOG_E("MakeCallCard has no phones. Id: " + Id);
				return;
			}

	        if (Buttons.Count == 1)
	        {
		        if (string.IsNullOrEmpty(Buttons[0].ActionText))
				{
					LpLogger.LOG_E("MakeCallCard has no phones. Id: " + Id);
					return;
				}
					LpBackend.Instance.Frontend.MakeCall(Buttons[0].ActionText);
	        }
			else
			{
				// With two or more buttons the whole card goes to the call screen, which gets the
				// list as parsed.
				LpBackend.Instance.Frontend.ShowMakeCallCardScreen(this);
			}
        }
	}
}
