using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.OpenUrl.Model;
using SyveTor.OpenUrl.Tasks;

namespace SyveTor.OpenUrl
{
    /// <summary>
    /// Keeps the open-url cards from the sync and fetches the personal tokens that secured pages
    /// need.
    /// </summary>
    public class OpenUrlModule : ControllableModule<OpenUrlModule, OpenUrlModel, OpenUrlController, IOpenUrlFrontend>, ICardHandler
    {
        public Task<GetPersonalUrlTokenResponse> GetPersonalUrlToken(string tokenType)
        {
            return new LpTask<GetPersonalUrlTokenResponse>().ExecuteAsync(new GetPersonalUrlTokenRequest(tokenType));
        }

        /// <summary>
        /// The split order page is the first shown secured card with a button whose action
        /// mentions "split"; null when there is none.
        /// </summary>
        public OpenUrlCard GetSplitOrderCard()
        {
            return Model.Cards.FirstOrDefault(card => card.State == Card.States.Shown
                && !string.IsNullOrWhiteSpace(card.SecureTokenType)
                && card.Buttons.Any(button => button.ActionText != null && button.ActionText.Contains("split")));
        }

        public bool NeedToShowNavigationDrawerSplitOrder()
        {
            return GetSplitOrderCard() != null;
        }

        public Card UpdateCard(XElement element, string type)
        {
            // An open-url card whose link is "lpform://..." is a survey card: the surveys module
            // keeps it, whichever module is asked first.
            if (type != "open-url" || element.ToString().Contains("lpform://"))
            {
                return null;
            }

            var card = OpenUrlCard.Create(element);
            Model.Cards.SwapOrAddCard(card);
            return card;
        }

        public void RemoveCard(int id)
        {
            Model.Cards.RemoveAll(card => card.Id == id);
        }

        public IList<Card> GetCards()
        {
            return Model.Cards.Cast<Card>().ToList();
        }
    }
}
