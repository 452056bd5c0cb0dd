/*
 * Keeps the likes model and plugs it into card and sync handling. Card XML creates or replaces
 * follow and review cards, and clicks go through the controller, which calls AddLike to store a VK
 * like, save it and start a sync. The next full sync request sends the liked entries. The sync
 * response removes each like the server lists, then saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Likes.Model;

namespace SyveTor.Likes
{
	public class LikesModule : ControllableModule<LikesModule, LikesModel, LikesController, ILikesFrontend>, ICardHandler, ISyncHandler
	{
		public FollowVkCard GetCard (int id)
		{
			return Model.FollowVkCards.FirstOrDefault (c => c.Id == id);
		}

		public override bool Enabled {
			// Pending likes keep the module enabled even after every card is removed.
			get { return Model.FollowVkCards.Count > 0 || Model.ReviewTripadvisorCards.Count > 0 || Model.Likes.Count > 0; }
		}

		public IList<Card> GetCards ()
		{
			// Follow cards come first, then review cards.
			var result = new List<Card> ();
			result.AddRange (Model.FollowVkCards);
			result.AddRange (Model.ReviewTripadvisorCards);
			return result;
		}

		public void RemoveCard (int id)
		{
			Model.FollowVkCards.RemoveAll (c => c.Id == id);
			// An id present in both lists is removed from both.
			Model.ReviewTripadvisorCards.RemoveAll (c => c.Id == id);
		}

		/// <summary>
		/// The social cards: "follow-group-belmemex" and "tripadvisor-review"; any other type adds
		/// nothing and returns null.
		/// </summary>
		public Card UpdateCard (XElement element, string type)
		{
			Card card = null;

			if (type == "follow-group-belmemex") {
				var fvc = FollowVkCard.Create (element);
				Model.FollowVkCards.SwapOrAddCard (fvc);
				card = fvc;
			}

			if (type == "tripadvisor-review") {
				var review = AddReviewTripadvisorCard.Create (element);
				Model.ReviewTripadvisorCards.SwapOrAddCard (review);
				card = review;
			}

			return card;
		}

		public void ProceedWithSyncRequest (XmlWriter writer, SyncType syncType)
		{

			// Timeout-only or orders-only syncs send no likes.
			if (syncType.HasFlag (SyncType.TimeOutOnly) || syncType.HasFlag (SyncType.OrdersOnly)) {
				return;
			}

			// With no likes the wrapper element is omitted entirely; if likes exist but none is
			// liked, an empty wrapper is still written.
			if (Model.Likes.Count <= 0) {
				return;
			}

			writer.WriteStartElement ("social-networks-likes");

			foreach (var like in Model.Likes.Where(like => like.IsLiked)) {
				writer.WriteStartElement ("like");
				writer.WriteAttributeString ("network", like.StringType);
				writer.WriteAttributeString ("card-id", like.CardId.ToString());
				writer.WriteEndElement ();
			}

			writer.WriteEndElement ();
		}

		public void ProceedWithSyncResponse(XElement element)
		{
			if (element.Contains("social-networks-likes"))
			{
				ParseLikes(element);
			}
		}

		private void ParseLikes(XElement rootElement)
		{
			var likeXElements = rootElement.GetElementsList("social-networks-likes", "like");

			foreach (var element in likeXElements)
			{
				var socialNetwork = element.GetAttributeValue("network");
				var cardId = Convert.ToInt32(element.GetAttributeValue("card-id"));

				// Drops every stored like matching both card id and network; for example, card-id
				// 5 with network vk removes all vk likes for card 5, and other entries stay.
				Model.Likes.RemoveAll(like => like.CardId == cardId && like.StringType == socialNetwork);
			}

			// Saves once after all removals, even when nothing matched.
			Save();
		}

		public async Task AddLike (FollowVkCard card)
		{
			// The card's Link becomes the like's GroupId, and the like starts liked and needing a
			// check.
			var like = new Like (card.Id, card.Link, LikeType.Vk);
			Model.Likes.Add (like);
			// Saved before the sync is awaited, so the stored like does not depend on the sync
			// finishing.
			Save ();
			LpLogger.LOG_I("Initiating sync because of: LikesModule.Addlike()");
			await Engine.Instance.SyncAsync (SyncType.Default);
		}
	}
}
