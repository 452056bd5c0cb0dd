/*
 * Per-card main-screen sort rank, with a show counter and the time it was last raised.
 */
using System;

namespace SyveTor.Offer
{
    [Serializable]
    public class CardRankWrapper
    {
        public int MainScreenRank { get; set; }
        public long ShownOnMainScreenCounterLastIncrementTimestamp { get; set; }
        public int ShownOnMainScreenCounter { get; set; }
    }
}
