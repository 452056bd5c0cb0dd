/*
 * Decides whether a message may be displayed right now and hands accepted messages to the
 * frontend. ShowMessage runs a chain of refusal checks against MessagesModule state, the message's
 * own state and expiry, and whether an identical dialog is already up. It moves the message to
 * IsShowing only when the frontend reports success. The remaining methods forward popups,
 * dismissals and the permissions-settings request straight to the frontend. Any user email in the
 * text is masked, but only in what gets logged.
 */
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Messages.Model;
using SyveTor.User;

namespace SyveTor.Messages
{
    [Analytics]
    public class MessagesController : BaseModuleController<MessagesModule, MessagesModel, IMessagesFrontend>
    {
        public MessagesController(IMessagesFrontend frontend) : base(frontend)
        {
        }

        public bool ShowMessage(Message message)
        {
            // Only this local copy is masked, and it feeds the log lines below; the message object
            // handed to the frontend keeps its original text.
            var text = message.Text ?? string.Empty;
            var email = UserModule.Instance?.Email;
            if (!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(text) && text.Contains(email))
            {
                var maskedEmail = email.GetMaskedValue();
                text = text.Replace(email, maskedEmail);
            }
            // The checks run in this order, and the first match ends the call with a logged
            // reason; if any check throws, the exception is logged and execution falls through to
            // showing the message.
            try
            {
                var module = MessagesModule.Instance;
                if (Engine.Instance.Platform.IsAppHidden)
                {
                    LpLogger.LOG_I($"Cannot show message: {text} because app is hidden");
                    return false;
                }

                if (MessagesModule.Instance.GetShowingMessage() != null)
                {
                    LpLogger.LOG_W($"Cannot show message: {text} because other message is showing");
                    return false;
                }

                if (module.BlockMessages)
                {
                    LpLogger.LOG_I($"Cannot show message: {text} because all messages prevented!");
                    return false;
                }

                if (message.State == State.IsShowing)
                {
                    LpLogger.LOG_W($"Cannot show message: {text} because it has been already shown");
                    return false;
                }

                if (message.IsExpired())
                {
                    LpLogger.LOG_W($"Cannot show message: {text} because it is expired");
                    return false;
                }
                
                // Reading module.Messages also prunes shown, expired and card-less entries, may
                // save the model and re-sorts the queue. A match needs all five text fields equal
                // to those of a message that is showing now.
                var sameMessageInQueue = module.Messages
                    .Any(msg=>msg.Text == message.Text && msg.Header == message.Header 
                                                       && msg.PositiveButtonText == message.PositiveButtonText 
                                                       && msg.NegativeButtonText == message.NegativeButtonText 
                                                       && msg.NeutralButtonText == message.NeutralButtonText
                                                       && msg.IsShowing);
                if (sameMessageInQueue)
                {
                    LpLogger.LOG_I($"Cannot show message: {text} because message with the same parameters is being showed right now");
                    // The duplicate is marked WasShown and true is returned, so callers treat it
                    // as handled although no second dialog appears.
                    message.OnHasBeenShown();
                    return true;
                }
            }
            catch (System.Exception e)
            {
                LpLogger.LOG_E($"ShowMessage exception: {e}");
            }

            LpLogger.LOG_I($"Message will be shown now: {text}");
            // State becomes IsShowing only when the frontend accepts the message; on false it
            // keeps its previous state and stays in the queue.
            var res = Frontend.TryShowMessage(message);
            if(res)
                message.OnMessageShowing();
            return res;
        }

        public void ShowPopupMesssage(string text)
        {
            Frontend.ShowPopup(text);
        }

        public void DismissMessage(Message message)
        {
            Frontend.DismissMessage(message);
        }
        
        public void OpenPermissionsSettings()
        {
            Frontend.OpenPermissionsSettings();
        }
    }
}
