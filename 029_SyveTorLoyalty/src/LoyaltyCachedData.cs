/*
 * Holds the loyalty data kept in the cache: a list of pending items, a last pending item and the
 * ids of the bonus, discount and pay-with-points cards.
 */
using System.Collections.Generic;
using SyveTor.Core;
using SyveTor.Core.Cache;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty
{
    [System.Serializable]
    public class LoyaltyCachedData : LpSerializable<LoyaltyCachedData> 
    {
        private Pending _lastPending;

        public List<Pending> Pendings { get; set; }
        public Pending LastPending { set => _lastPending = value; }
        public int BonusCardId { get; set; }
        public int DiscountCardId { get; set; }
        public int PayWithPointsCardId { get; set; }

        /// <summary>
        /// Sets Pendings to an empty list, so a newly built instance never has a null list.
        /// </summary>
        public LoyaltyCachedData()
        {
            Pendings = new List<Pending>();
        }
    }
}
