/*
 * Reads a card's stored main-screen rank from the offer module singleton's rank record.
 */
using SyveTor.Content.Model;
using SyveTor.Core.Modules;

namespace SyveTor.Offer
{
    public static class SmartSortExtension
    {
        public static int GetMainScreenRank(this Card card)
        {
            return BaseModule<OfferModule, OfferModel>.Instance.GetCardRank(card).MainScreenRank;
        }
    }
}
