/*
 * Contract for reacting to a pressed offer button; the handler returns a boolean.
 */
using SyveTor.Offer.Model;

namespace SyveTor.Offer
{
    public interface IOfferControllerHandler
    {
        bool OnHandleClickOfferButton(OfferButton offerButton);
    }
}
