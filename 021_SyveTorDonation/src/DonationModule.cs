/*
 * Keeps donation cards that arrive as XML content. UpdateCard turns elements of type
 * "make-payment" into a DonationCard and stores it in the model, and any other type is ignored.
 * GetCards, GetCard and RemoveCard read or prune that same list by card id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core.Modules;
using SyveTor.Donation.Model;

namespace SyveTor.Donation
{
    public class DonationModule : ControllableModule<DonationModule, DonationModel, DonationController,
        IDonationFrontend>, ICardHandler
    {
        public IList<Card> GetCards()
        {
            // The cards go into a new list typed as the base Card, so adding to or removing from
            // the result leaves the model list as it is.
            var cards = new List<Card>();
            cards.AddRange(Model.DonationCards);
            return cards;
        }

        public void RemoveCard(int id)
        {
            // Removes every card with this id, and an unknown id removes nothing.
            Model.DonationCards.RemoveAll(c => c.Id == id);
        }

        public Card UpdateCard(XElement element, string type)
        {
            Card result = null;

            // Any other type returns null and leaves the model unchanged.
            if (type == "make-payment")
            {
                var card = DonationCard.Create(element);
                ListUtils.SwapOrAddCard(Model.DonationCards, card);
                result = card;
            }

            return result;
        }

        public DonationCard GetCard(int cardId)
        {
            return Model.DonationCards.FirstOrDefault(card => card.Id == cardId);
        }
    }
}
