/*
 * Keeps the maps model's outlet cards in step with card XML. Only elements of type "pos-on-map"
 * are parsed and passed to SwapOrAddCard on the model list; any other type returns null. Stored
 * cards can be removed, fetched or listed by id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core.Modules;
using SyveTor.Maps.Model;

namespace SyveTor.Maps
{
    /// <summary>
    /// Maps module.
    /// </summary>
    public class MapsModule : ControllableModule<MapsModule, MapsModel, MapsController, IMapsFrontend>, ICardHandler
    {
        public Card UpdateCard(XElement element, string type)
        {
            Card card = null;

            if (type == "pos-on-map")
            {
                var outletsCard = OutletsCard.Create(element);
                Model.OutletsCards.SwapOrAddCard(outletsCard);
                card = outletsCard;
            }

            return card;
        }

        public void RemoveCard(int id)
        {
            // Removes every card with this id; an unknown id leaves the list unchanged.
            Model.OutletsCards.RemoveAll(c => c.Id == id);
        }

        public OutletsCard GetCard(int id)
        {
            // Returns null when no card has this id.
            return Model.OutletsCards.FirstOrDefault(c => c.Id == id);
        }

        public IList<Card> GetCards()
        {
            // A new list is returned, so callers adding to it do not change the model.
            var cards = new List<Card>();
            cards.AddRange(Model.OutletsCards);
            return cards;
        }
    }
}
