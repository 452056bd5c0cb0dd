/*
 * A server message of type OpenUrl with a button that opens Url through the module controller and
 * a Close button with no action.
 */
using System;
using SyveTor.Core.Modules;
using SyveTor.Texts;

namespace SyveTor.Messages.Model.ServerMessages
{
    [Serializable]
    public class UrlMessage : ServerMessage
    {
        public string Url { get; set; }
        public string ButtonText { get; set; }

        public UrlMessage(string url, string text, string buttonText, long expirationTimestamp) : base(ServerMessageTypes.OpenUrl, text, expirationTimestamp)
        {
            Url = url;
            ButtonText = buttonText;
        }

        protected override void SetButtonsAndActions()
        {
            // Falls back to I18N.GO when ButtonText is null. Url is read when the button is
            // pressed, not when the buttons are set.
            SetPositiveButton(ButtonText ?? I18N.GO, () => { MessagesModule.Instance.Controller.OpenUrl(Url, true); });
            SetNegativeButton(I18N.CLOSE, null);
        }
    }
}
