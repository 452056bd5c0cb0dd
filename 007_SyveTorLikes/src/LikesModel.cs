using System;
using System.Collections.Generic;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Likes.Model;

namespace SyveTor.Likes
{
    [Serializable]
    public class LikesModel : IModuleModel
    {
		/// <summary>
		/// Fixed at 7 for every instance.
		/// </summary>
		public int CacheVersion {
			get {
				return 7;
			}
		}

		  /// <summary>
		  /// Both lists start empty and are never replaced, only changed in place.
		  /// </summary>
		  public List<FollowVkCard> FollowVkCards { get; } = new List<FollowVkCard>();
        public List<Like> Likes { get; } = new List<Like>();
        public List<AddReviewTripadvisorCard> ReviewTripadvisorCards { get; } = new List<AddReviewTripadvisorCard>();
	}
}
