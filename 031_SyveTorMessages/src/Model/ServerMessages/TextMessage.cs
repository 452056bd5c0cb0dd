/*
 * A plain server message of type TextOnly whose only button is OK.
 */
using System;
using SyveTor.Core.Modules;
using SyveTor.Texts;

namespace SyveTor.Messages.Model.ServerMessages
{
    [Serializable]
    public class TextMessage : ServerMessage
    {
        public TextMessage(string text, long expirationTimestamp) : base(ServerMessageTypes.TextOnly, text, expirationTimestamp)
        {
        }

        protected override void SetButtonsAndActions()
        {
            // Passes null as the action, so no callback is attached to the OK button.
            SetPositiveButton(I18N.OK, null);
        }
    }
}
