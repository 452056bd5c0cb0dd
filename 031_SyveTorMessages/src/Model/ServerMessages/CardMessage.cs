/*
 * Server message that refers to a content card by id. Its More info button opens the card, and it
 * counts as expired while the card cannot be found.
 */
using System;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Texts;

namespace SyveTor.Messages.Model.ServerMessages
{
    [Serializable]
    public class CardMessage : ServerMessage
    {
        public readonly int CardId;
        
        public CardMessage(int cardId, string text, long expirationTimestamp) : base(ServerMessageTypes.TextWithCard, text, expirationTimestamp)
        {
            CardId = cardId;
        }

        public Card GetCard()
        {
            return ContentModule.Instance?.GetCard(CardId);
        }

        protected override void SetButtonsAndActions()
        {
            SetPositiveButton(I18N.MORE_INFO, () =>
            {
                // The card is resolved again at click time, so a card that is gone by then only
                // produces a warning.
                Card card = ContentModule.Instance?.GetCard(CardId);
                if (card == null)
                {
                    Core.Logger.LpLogger.LOG_W("Cannot find card from message in model: "+CardId);
                }
                else
                {
                    card.OnClicked();
                }
            });
            SetNegativeButton(I18N.CLOSE, null);
        }

        public bool IsExpiredCard()
        {
            // Also true when ContentModule.Instance is null, since GetCard then yields null;
            // MessagesModule.Messages drops such messages.
            if (GetCard() == null)
            {
                return true;
            }

            return false;
        }
    }
}
