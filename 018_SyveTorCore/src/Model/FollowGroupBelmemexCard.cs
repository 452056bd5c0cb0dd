/*
 * Social-following card built from XML like its siblings, with a success message and a link. Its
 * click opens the follow-group screen only when the device can connect.
 */
using System;
using SyveTor.Core.Messages;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Texts;
using SyveTor.Core.UI;

namespace SyveTor.Core.Model
{
	[Serializable]
	public class FollowGroupBelmemexCard : SocialFollowingCard
	{
		public FollowGroupBelmemexCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) : base(id, version, previewText, sectionId, priority, imageUrl)
		{ }

		public static FollowGroupBelmemexCard Create(System.Xml.Linq.XElement element)
		{
			var card = new FollowGroupBelmemexCard(
				Convert.ToInt32(element.GetAttributeValue("card-id")),
				long.Parse(element.GetAttributeValue("version")),
				element.GetCData("previewtext"),
				Convert.ToInt32(element.GetAttributeValue("section-id")),
				Convert.ToInt32(element.GetAttributeValueTag("priority")),
				element.GetAttributeValue("image-url-part")) {
								SuccessMessage = element.GetCData("success-message"),
								Link = element.GetCData("link")};
			return card;
		}

		/// <summary>
		/// Link from the XML is the part after a fixed host prefix, and FullLink joins the two
		/// without adding a separator.
		/// </summary>
		public string FullLink => "http://m.vk.com/" + Link;

		public override string GetCardTypeString()
		{
			return "follow-group-belmemex";
		}
		
		public override void OnClicked()
		{
			// A click while offline shows an OK message saying internet is required and returns
			// without opening the screen.
			if (!Engine.Instance.ConnectivityService.CanConnect())
			{
				MessagesConstructor.CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE, null);
				return;
			}
			LpBackend.Instance.Frontend.ShowFollowGroupBelmemexScreen(this);
		}
	}
}
