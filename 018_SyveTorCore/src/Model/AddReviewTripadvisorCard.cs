/*
 * Builds a social-following card from an XML element and sends its click to the frontend's follow
 * screen, passing the card itself. Create passes the shared attributes to the base constructor,
 * then sets SuccessMessage and Link from CDATA children in an object initializer, so both are set
 * before the card is returned.
 */
using System;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Model
{
	[Serializable]
	public class AddReviewTripadvisorCard : SocialFollowingCard
	{
		public override string GetCardTypeString()
		{
			return "tripadvisor-review";
		}

		public override void OnClicked()
		{
			LpBackend.Instance.Frontend.ShowFollowTripadvisorScreen(this);
		}

		public AddReviewTripadvisorCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl) : base(id, version, previewText, sectionId, priority, imageUrl)
		{ }

		public static AddReviewTripadvisorCard Create(System.Xml.Linq.XElement element)
		{
			var card = new AddReviewTripadvisorCard(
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
	}
}
