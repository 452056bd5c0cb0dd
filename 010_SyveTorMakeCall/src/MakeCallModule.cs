/*
 * Keeps call cards in the model's list and serves them through the card handler methods.
 * UpdateCard builds and stores a card only for the "make-call" type, lookup and removal go by id,
 * and GetCards returns a filtered copy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core.Modules;
using SyveTor.MakeCall.Model;

namespace SyveTor.MakeCall
{
    /// <summary>
    /// Модуль обратной связи.
    /// </summary>
    public class MakeCallModule : ControllableModule<MakeCallModule, MakeCallModel, MakeCallController, IMakeCallFrontend>, ICardHandler
    {
        /// <inheritdoc />
        public MakeCallCard GetCard(int id)
        {
            // Returns null when no card has this id. If several cards share the id, the first in
            // list order is returned.
            return Model.MakeCallCards.FirstOrDefault(x => x.Id == id);
        }

        /// <inheritdoc />
        public Card UpdateCard(XElement element, string type)
        {
            MakeCallCard card = null;
            if (type == "make-call")
            {
                card = MakeCallCard.Create(element);
                Model.MakeCallCards.SwapOrAddCard(card);
            }

            // For any other type nothing is stored and null is returned.
            return card;
        }

        /// <inheritdoc />
        public void RemoveCard(int id)
        {
            Model.MakeCallCards.RemoveAll(c => c.Id == id);
        }

        /// <inheritdoc />
        public IList<Card> GetCards()
        {
            // The list is copied so that filtering it for display leaves the model's list
            // untouched.
            var cards = new List<Card>(Model.MakeCallCards);
            RemoveTechSupportCards(cards);
            return cards;
        }

        /// <summary>
        /// Удаление карты техподдержки с списка только для отображения в карусели.
        /// Карты техподдержки отображаются в окне FAQ.
        /// </summary>
        private void RemoveTechSupportCards(List<Card> cards)
        {
            // Only the first button, which has the highest priority after sorting, is compared
            // with the fixed phone. A card with no buttons gives null here and is kept.
            cards.RemoveAll(c => (c as MakeCallCard)?.Buttons.FirstOrDefault()?.Phone == "+70000000000");
        }
    }
}
