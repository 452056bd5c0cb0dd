/*
 * Cached state of the offer module: the id of the section that gets smart sorting, the offer
 * cards, and rank records keyed by card id.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Analytics;
using SyveTor.Core.Modules;
using SyveTor.Offer.Model;

namespace SyveTor.Offer
{
    [Serializable]
    public class OfferModel : IModuleModel
    {
        public int CacheVersion
        {
            get { return 7; }
        }

        public int CustomSortSectionId { get; set; }

        public List<OfferCard> OfferCards { get; } = new List<OfferCard>();

        public Dictionary<int, CardRankWrapper> Ranks { get; } = new Dictionary<int, CardRankWrapper>();
    }
}
