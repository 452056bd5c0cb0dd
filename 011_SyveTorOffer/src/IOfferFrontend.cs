/*
 * Module frontend contract that can display the screen for one offer card.
 */
using SyveTor.Core.Modules;
using SyveTor.Offer.Model;


namespace SyveTor.Offer
{
    public interface IOfferFrontend : IModuleFrontend
    {
        void ShowOfferScreen(OfferCard offerCard);
    }
}
