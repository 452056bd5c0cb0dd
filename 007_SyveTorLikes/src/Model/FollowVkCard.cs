/*
 * Card asking the user to follow a VK group, built from sync XML and sent to LikesController on
 * click.
 */
using System;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Tasks;

namespace SyveTor.Likes.Model
{
	[Serializable]
	public class FollowVkCard : Card
	{
 
        public string SuccessMessage { set; private get;}
        public string Link { get; set; }

		public FollowVkCard (int id, long version, string previewText, int sectionId, long priority, string imageUrl)
			: base (id, version, previewText, sectionId, priority, imageUrl)
		{
		}

		public static FollowVkCard Create (XElement element)
		{
			string _id = element.GetAttributeValue ("card-id");
			string _version = element.GetAttributeValue ("version");
			string _text = element.GetCData ("previewtext");
			string _section = element.GetAttributeValue ("section-id");
			// Priority is read from a tag rather than an attribute, and is parsed as Int32
			// although the constructor takes a long.
			string _priority = element.GetAttributeValueTag ("priority");
			string _imageUrl = element.GetAttributeValue ("image-url-part");

			// Convert.ToInt32 gives 0 for a missing id or section, but Int64.Parse throws on a
			// missing or non-numeric version.
			var result = new FollowVkCard (
				             Convert.ToInt32 (_id),
				             Int64.Parse (_version),
				             _text,
				             Convert.ToInt32 (_section),
				             Convert.ToInt32 (_priority),
				             _imageUrl)
			{
				SuccessMessage = element.GetCData("success-message"),
				Link = element.GetCData ("link")
			};
			          
			return result;
		}

		public string FullLink {
			get {
				// Link is appended to the VK base address unchecked; a null Link yields only the
				// base address.
				var linkString = "https://vk.com/" + Link;
				return linkString;
			}
		}

		public override string GetCardTypeString ()
		{
			// LikesModule.UpdateCard matches this same string to create these cards.
			return "follow-group-belmemex";
		}

		public override void OnClicked ()
		{
			// Routed through the module singleton, so LikesModule.Instance must exist before a
			// click.
			LikesModule.Instance.Controller.OnClickedCard (this);
		}
	}
}
