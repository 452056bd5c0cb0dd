/*
 * Serializable state of the likes module: follow cards, review cards and pending likes, with a
 * constant cache version.
 */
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
		/// Fixed at 8 for every instance (7 had no review cards).
		/// </summary>
		public int CacheVersion {
			get {
				return 8;
			}
		}

		  public List<FollowVkCard> FollowVkCards { get; } = new List<FollowVkCard>();
        /// <summary>
        /// Likes stay here until a sync response lists them back, which removes them.
        /// </summary>
        public List<Like> Likes { get; } = new List<Like>();
        public List<AddReviewTripadvisorCard> ReviewTripadvisorCards { get; } = new List<AddReviewTripadvisorCard>();
	}
}
