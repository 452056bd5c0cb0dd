/*
 * Keeps the queue of pending messages, builds messages for local events and for server sync
 * responses, and feeds them to the controller one at a time. Runtime messages live in _messages,
 * and ServerMessage instances are also stored in the model so they can be saved. The Messages
 * property merges the two, drops finished or expired entries and sorts by priority, and lookups go
 * through it. Message.Show asks the controller to display a message. When the user answers, the
 * message marks itself shown and calls ShowNextMessage, which tries the highest-priority remaining
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SyveTor.Content;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.UI;
using SyveTor.Texts;
using SyveTor.Messages.ChooserMessages;
using SyveTor.Messages.Model;
using SyveTor.Messages.Model.ServerMessages;

namespace SyveTor.Messages
{
    public class MessagesModule : ControllableModule<MessagesModule, MessagesModel, MessagesController, IMessagesFrontend>,
        IMessageHandler, ISyncHandler
    {
        /// <summary>
        /// In-memory queue that also holds local, non-persisted messages; reading Messages rebuilds
        /// it when the model list exists.
        /// </summary>
        private List<Message> _messages = new List<Message>(); 
        /// <summary>
        /// While true, MessagesController.ShowMessage refuses every message.
        /// </summary>
        public bool BlockMessages { get; set; }
        public ReadOnlyCollection<Message> Messages
        {
            // Model entries marked WasShown are removed first, and the model is saved only if
            // something was removed. Union with IdComparer keeps what is already in _messages and
            // appends model entries whose type and Id are new, so a persisted message is not
            // queued twice. Shown, expired and card messages without a resolvable card are then
            // dropped. Finally the list is sorted highest priority first; List.Sort is not stable,
            // so equal priorities may change order.
            get
            {
                if (Model.Messages?.RemoveAll(obj => obj.State == State.WasShown) > 0)
                {
                    Save();
                }
                if (Model.Messages != null)
                {
                    _messages = _messages.Union(Model.Messages, Message.IdComparer).ToList();
                }
                _messages.RemoveAll(obj=>obj.State == State.WasShown || obj.IsExpired());
                _messages.RemoveAll(obj => (obj as CardMessage)?.IsExpiredCard()  ?? false);
                _messages.Sort();
                return new ReadOnlyCollection<Message>(_messages);
            }
        }

        public void AddMessage(Message message)
        {
            // Duplicates are detected by exact text against _messages only, and blank text never
            // counts as a duplicate, so two empty-text messages are both queued.
            if(!string.IsNullOrWhiteSpace(message.Text) && _messages.Any(msg=>msg.Text == message.Text))
            {
                LpLogger.LOG_I("MessagesModule: AddMessage(): Message with such text is already in queue.");
                return;
            }
            _messages.Add(message);
            LpLogger.LOG_D($"Message add in queue: {message}, count: {_messages.Count}");
            // Only server messages are mirrored into the model; nothing is saved here, so
            // persistence waits for a later Save call.
            if (message is ServerMessage serverMessage)
            {
                Model.Messages.Add(serverMessage);
            }
        }

        public Message GetMessageById(long id)
        {
            // Goes through Messages, so a message that is shown, expired or whose card is missing
            // is not found.
            return Messages.FirstOrDefault(message => message.Id == id);
        }

        /// <summary>
        /// Set on the first call, so the polite update prompt is created at most once while this
        /// module instance lives.
        /// </summary>
        private bool _wasPoliteMessageShown = false;
        public void CreatePoliteMessage(UpdateInfo updateInfo)
        {
            if(_wasPoliteMessageShown) return;
            _wasPoliteMessageShown = true;
            var message = CreateTwoButtonsMessage("",
                I18N.POLITE_UPDATE,I18N.UPDATE,I18N.LATER,
                () => Controller.OpenUrl(updateInfo.UpdateUrl, true),
                null);
            // Polite (3) sorts ahead of Default, Server and Points messages; the restriction
            // limits it to the mobile screen type as checked by IsAllowOnScreen.
            message.Priority = Message.Priorities.Polite;
            message.ScreenRestriction = ApplicationScreenType.MOBILE;
        }

        public void CreateForceMessage(UpdateInfo updateInfo)
        {
            // Unlike the polite prompt, this has no once-only guard; AddMessage skips queuing when
            // a message with the same text is already queued.
            var message = CreateOneButtonMessage("",
                I18N.FORCE_UPDATE, I18N.UPDATE,
            () => Controller.OpenUrl(updateInfo.UpdateUrl, true));
            message.Priority = Message.Priorities.Force;
        }

        /// <summary>
        /// Queues the message without calling Show, so it waits until ShowNextMessage reaches it.
        /// </summary>
        public void CreatePostponedMessage(string text, string header, string okButtonTitle, Action positiveAction = null)
        {
            var message = new Message(text, header);
            message.SetPositiveButton(okButtonTitle, positiveAction);
            AddMessage(message);
        }

        public void CreateOkMessage(string text, Action positiveAction = null)
        {
            CreateOneButtonMessage(text, I18N.OK, positiveAction);
        }
        
        public void CreateOneButtonMessage(string text, string buttonText, Action positiveAction = null)
        {
            CreateOneButtonMessage("", text, buttonText, positiveAction);
        }
        
        public void CreateOkCancelMessage(string text, Action action = null, Action cancelAction = null)
        {
            CreateTwoButtonsMessage(null, text, I18N.OK, I18N.CANCEL, action, cancelAction);
        }

        public void CreateTwoButtonsMessage(string text, string positiveButtonText, string negativeButtonText, Action positiveButtonAction = null, Action negativeButtonAction = null)
        {
            CreateTwoButtonsMessage(null, text, positiveButtonText, negativeButtonText, positiveButtonAction, negativeButtonAction);
        }

        /// <summary>
        /// The Create helpers that end in Show queue the message first and then try to display it
        /// at once; if another message is showing, ShowMessage refuses and the new one stays queued
        /// by priority.
        /// </summary>
        public Message CreateOneButtonMessage(string header, string text, string buttonText, Action action = null)
        {
            var message = new Message(text, header);
            message.SetPositiveButton(buttonText, action);
            AddMessage(message);
            message.Show();
            return message;
        }

        public Message CreateTwoButtonsMessage(string header, string text, string positiveText, string negativeText, 
            Action positiveAction, Action negativeAction = null)
        {
            var message = new Message(text, header);
            message.SetPositiveButton(positiveText, positiveAction);
            message.SetNegativeButton(negativeText, negativeAction);
            AddMessage(message);
            message.Show();
            return message;
        }

        public Message GetShowingMessage()
        {
            return Messages.FirstOrDefault(m => m.IsShowing);
        }
        
        public Message GetMessageInQueue()
        {
            // Messages has already removed WasShown entries, so this returns the highest-priority
            // remaining message, or null when the queue is empty.
            return Messages.FirstOrDefault(m => m.State != State.WasShown);
        }

        /// <summary>
        /// Only the head of the sorted snapshot is tried. With a Force and a Default message queued
        /// and nothing showing, the Force one is shown and returned. If another message is already
        /// showing, ShowMessage refuses and that showing message is returned instead, or null when
        /// Show failed for another reason.
        /// </summary>
        public Message ShowNextMessage()
        {
            ReadOnlyCollection<Message> currentMessages = Messages;
            if (currentMessages.Count == 0)
            {
                return null;
            }

            LpLogger.LOG_D($"Messages count: {currentMessages.Count}");
            
            if (currentMessages[0].Show())
            {
                return currentMessages[0];
            }
            
            return GetShowingMessage();
        }

        public void MessageNotFound(Message message)
        {
            // Marking it WasShown first lets Messages drop it, so ShowNextMessage moves on instead
            // of retrying it; a null message just advances the queue.
            message?.OnHasBeenShown();
            ShowNextMessage();
        }

        public void ProceedWithSyncRequest(System.Xml.XmlWriter writer, SyncType syncType)
        {
        }

        public void ProceedWithSyncResponse(System.Xml.Linq.XElement rootElement)
        {
            // Without a messages element nothing happens, not even a save or a show attempt.
            if (rootElement.Contains("messages"))
            {
                foreach (var element in rootElement.GetElementsList("messages", "message"))
                {
                    ServerMessage message = null;
                    string type = element.GetAttributeValue("type");
                    // Zero means no expiry, because Message.IsExpired ignores a timestamp of 0.
                    long expirationTimestamp = 0;
                    if (element.Attribute("expiration-timestamp") != null)
                    {
                        expirationTimestamp = Convert.ToInt64(element.GetAttributeValue("expiration-timestamp"));
                    }
                    
                    switch (type)
                    {
                        case "text-plain":
                        {
                            var text = element.Value;
                            message = new TextMessage(text, expirationTimestamp);
                        }
                        break;
                        // text-with-points and points-only build the same PointsMessage from the
                        // points and points-string attributes.
                        case "text-with-points":
                        {
                            var text = element.Value;
                            var points = Convert.ToInt32(element.GetAttributeValue("points"));
                            var pointsString = element.GetAttributeValue("points-string");
                            message = new PointsMessage(points, pointsString, text, expirationTimestamp);
                        }
                        break;
                        case "points-only":
                        {
                            var text = element.Value;
                            var points = Convert.ToInt32(element.GetAttributeValue("points"));
                            var pointsString = element.GetAttributeValue("points-string");
                            message = new PointsMessage(points, pointsString, text, expirationTimestamp);
                        }
                        break;
                        case "text-with-card":
                        {
                            var text = element.Value;
                            var cardMessage = new CardMessage(Convert.ToInt32(element.GetAttributeValue("card-id")), text, expirationTimestamp);
                            message = cardMessage;
                            // An existing card is flagged as used in a card message; if the card
                            // cannot be found, the message is still queued but Messages later
                            // drops it as an expired card.
                            var card = cardMessage.GetCard();
                            if (card != null)
                            {
                                card.WasUsedInMessageWithCard = true;
                            }
                        }
                        break;
                        case "text-with-url":
                        {
                            var text = element.Value;
                            var url = element.GetAttributeValue("url");
                            // A missing button-text attribute passes null to UrlMessage.
                            var btnText = element.Attribute("button-text") == null
                                ? null
                                : element.GetAttributeValue("button-text");
                            message = new UrlMessage(url, text, btnText, expirationTimestamp);
                        }
                        break;
                        case "text-with-phone-number":
                        {
                            var text = element.Value;
                            var phone = element.GetAttributeValue("phone");
                            message = new PhoneMessage(phone, text, expirationTimestamp);
                        }
                        break;
                        // Unknown type values leave message null, and the element is skipped.
                        default:
                        {
                            // Not supported yet
                            break;
                        }
                    }

                    if (message != null)
                    {
                        // Every server message is limited to the mobile screen type.
                        message.ScreenRestriction = ApplicationScreenType.MOBILE;
                        AddMessage(message);
                    }
                }
                // Showing waits until all elements are queued, so the highest-priority new message
                // is the one tried; Save then persists the server messages added to the model.
                ShowNextMessage();
                Save();
            }
        }

        public void ShowPopup(string text)
        {
            Controller?.ShowPopupMesssage(text);
        }

        public void CreateGoSettingsCameraMessage()
        {
            CreateTwoButtonsMessage("",
                I18N.GO_TO_SETTINGS_FOR_CAMERA, I18N.SETTINGS, I18N.CANCEL,
                () => Controller.OpenPermissionsSettings());
        }
        
        public void CreateGoSettingsStorageMessage()
        {
            CreateTwoButtonsMessage("",
                I18N.GO_TO_SETTINGS_FOR_STORAGE, I18N.SETTINGS, I18N.CANCEL,
                () => Controller.OpenPermissionsSettings());
        }

        public Message CreateActionSheetMessage(string text, List<BaseChooserMessageItem> buttons, string header = null)
        {
            var message = new ActionSheetMessage(text);
            message.Header = header;
            var wrappedButtons = new List<BaseChooserMessageItem>();
            foreach (var button in buttons)
            {
                // Each button is wrapped so its own action runs first and OnPositiveAction then
                // dismisses the sheet, marks it shown and advances the queue; the caller's list is
                // left unchanged.
                wrappedButtons.Add(new BaseChooserMessageItem(button.Text, () =>
                {
                    button.Action?.Invoke();
                    message.OnPositiveAction();
                }));
            }
            message.Buttons = wrappedButtons;
            AddMessage(message);
            message.Show();
            return message;
        }
    }
}
