/*
 * One like on a social-network card, stored in LikesModel and sent in sync requests while IsLiked
 * is true.
 */
using System;

namespace SyveTor.Likes.Model
{
	[Serializable]
	public class Like
	{
		public string GroupId;
		public bool IsLiked;
		public bool NeedToCheckLike;
		public int CardId;
		public string StringType;

		public Like (int cardId, string groupId, LikeType type, bool isLiked = true, bool needToCheckLike = true)
		{
			this.CardId = cardId;
			this.GroupId = groupId;
			this.IsLiked = isLiked;
			this.NeedToCheckLike = needToCheckLike;

			// StringType is the value written to and matched in sync XML; an undefined enum value
			// leaves it null.
			switch (type) {
				case LikeType.Vk:
					StringType = "vk";
					break;

				case LikeType.Facebook:
					StringType = "facebook";
					break;

				case LikeType.Instagram:
					StringType = "instagram";
					break;
			}
		}
	}
}
