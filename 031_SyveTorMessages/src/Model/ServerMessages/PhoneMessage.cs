/*
 * Server message carrying a phone number; its buttons offer a call through the controller, plus a
 * close option.
 */
using System;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Texts;

namespace SyveTor.Messages.Model.ServerMessages
{
    [Serializable]
    public class PhoneMessage : ServerMessage
    {
        public string Phone { get; set; }
        
        public PhoneMessage(string phone, string text, long expirationTimestamp) : base(ServerMessageTypes.MakeCall, text, expirationTimestamp)
        {
            Phone = phone;
        }

        protected override void SetButtonsAndActions()
        {
            // For this one fixed number only a Close button with an empty action is set, and no
            // call is offered.
            if (Phone == "+70000000000")
            {
                SetPositiveButton(I18N.CLOSE, () => { });
            }
            else
            {
                SetPositiveButton(I18N.CALL, () => MessagesModule.Instance.Controller.MakeCall(Phone));
                SetNegativeButton(I18N.CLOSE, () => { });
            }
        }
    }
}
