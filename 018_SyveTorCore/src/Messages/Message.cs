/*
 * Holds one queued dialog in the core layer and decides whether it may be displayed right now.
 * Show checks the shared MessageCenter flag, the expiry time and any extra condition callbacks.
 * When all pass, it marks itself prepared, sets the center's IsMessageShowing flag and hands
 * itself to the engine core to build the frontend object. A button click runs that button's action
 * and, when dismissing, closes the frontend message, sets WasShown and calls
 * MessageCenter.MessageWasShown, which clears the flags and shows the next message. Static
 * factories build one-button, two-button, OK/Cancel and action-sheet messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Texts;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Messages
{
    /// <summary>
    /// Callbacks, button texts, the prepared flag, the conditions and the frontend object are
    /// marked [NonSerialized], so after deserialization they come back as null or false.
    /// </summary>
    [Serializable]
    public class Message
    {
        [NonSerialized] public IMessage FrontendMessage;

        public long Id;
        public Priorities Priority;
        public string Header;
        public string Text;
        /// <summary>
        /// Milliseconds, compared against server UTC time in IsExpired; 0 means the message never
        /// expires.
        /// </summary>
        public long ExpirationTimestamp;

        /// <summary>
        /// After the Message has been shown, Core Level doesn't need it anymore.
        /// </summary>
        public bool WasShown { get; set; }
            
        [NonSerialized] private Action PositiveAction;

        [NonSerialized] private Action NegativeAction;

        [NonSerialized] private Action NeutralAction;

        [NonSerialized] public string PositiveButtonText;

        [NonSerialized] public string NegativeButtonText;

        [NonSerialized] public string NeutralButtonText;

        /// <summary>
        /// True from a successful Show until MessageWasShown resets it; while any queued message
        /// has it set, ShowNextMessage shows nothing else.
        /// </summary>
        [NonSerialized] private bool PreparedToBeShown;

        /// <summary>
        /// Each callback returns (canShow, reason); Show evaluates them in array order and stops at
        /// the first false.
        /// </summary>
        [NonSerialized]
        private Func<Tuple<bool, string>>[] _extraConditionsToCheckIfMessageCanBeShown;

        /// <summary>
        /// An id of -1 asks for a generated id; any other value, including 0, is used as given.
        /// </summary>
        public Message(string text, string header = null, long id = -1, long expirationTimestamp = 0)
        {
            Id = id == -1 ? GenerateId() : id;
            Text = text;
            Header = header;
            ExpirationTimestamp = expirationTimestamp;
            WasShown = false;
            PreparedToBeShown = false;
            RemoveFromQueueWhenConditionsFailed = false;
            Priority = Priorities.Default;
        }

        public IMessage GetFrontendMessage()
        {
            return FrontendMessage;
        }

        /// <summary>
        /// Replaces any earlier set rather than appending to it; calling with no arguments leaves
        /// an empty array, which passes every check.
        /// </summary>
        public void SetExtraConditionsToCheckIfMessageCanBeShown(
            params Func<Tuple<bool, string>>[] conditions)
        {
            _extraConditionsToCheckIfMessageCanBeShown = conditions;
        }

        /// <summary>
        /// Returns true when the message is shown now, was already prepared, or must wait because
        /// another message is on screen. Returns false when it is expired or a condition fails,
        /// which tells callers to try another message.
        /// </summary>
        public bool Show()
        {
            if (PreparedToBeShown)
            {
                return true;
            }
            if (Engine.Instance.MessageCenter.IsMessageShowing)
            {
                LpLogger.LOG_W("Cannot show message: \"" + Text + "\" because other message is showing");
                // Returning true keeps it queued and makes ShowNextMessage stop its loop, since
                // one message is already on screen.
                return true;
            }
            if (IsExpired())
            {
                LpLogger.LOG_W("Cannot show message: \"" + Text + "\" because it is expired");
                // Marked shown so the next purge in ShowNextMessage or MessageWasShown drops it
                // from the queue.
                WasShown = true;
                return false;
            }
            // Hint messages skip the extra conditions when the HintMessage debug switch is on.
            if (!(this is HintMessage) ||
                !HintMessage.OLOLO_HINTS_DEBUG_MODE_SHOW_ALWAYS)
            {
                if (_extraConditionsToCheckIfMessageCanBeShown != null)
                {
                    foreach (var condition in _extraConditionsToCheckIfMessageCanBeShown)
                    {
                        var tuple = condition.Invoke();
                        if (!tuple.Item1)
                        {
                            LpLogger.LOG_D("Cannot show message: \"" + Text +
                                           "\" because condition check failed: " + tuple.Item2);
                            // A failed screen condition keeps the message queued, because its
                            // reason starts with ScreenCondition (see CreateScreenCondition);
                            // other failures drop it only when RemoveFromQueueWhenConditionsFailed
                            // is true.
                            if (RemoveFromQueueWhenConditionsFailed && !tuple.Item2.Contains("ScreenCondition"))
                            {
                                WasShown = true;
                            }

                            return false;
                        }
                    }
                }
            }

            LpLogger.LOG_I("Message is checked and will be shown now: " + Text);
            // Both flags are set before the frontend is created, so later calls to Show or
            // ShowNextMessage see this message as showing.
            PreparedToBeShown = true;
            Engine.Instance.MessageCenter.IsMessageShowing = true;
            CreateAndShowFrontendMessage();
            return true;
        }

        internal void SetPreparedToBeShown(bool shown)
        {
            PreparedToBeShown = shown;
        }

        internal bool GetPreparedToBeShown()
        {
            return PreparedToBeShown;
        }

        /// <summary>
        /// Default: false. If it's true - message will be removed from queue if a condition other than ScreenCondition failed.
        /// </summary>
        public virtual bool RemoveFromQueueWhenConditionsFailed { get; }


        /// <summary>
        /// The action runs before dismissal. With needToDismiss false the message stays on screen
        /// and prepared, so the queue does not advance. FrontendMessage is dereferenced, so it must
        /// be assigned before a dismissing click.
        /// </summary>
        public void PositiveButtonClicked(bool needToDismiss = true)
        {
            PositiveAction?.Invoke();
            if (needToDismiss)
            {
                FrontendMessage.Dismiss();
                WasShown = true;
                Engine.Instance.MessageCenter.MessageWasShown(this);
            }
        }

        public void NegativeButtonClicked(bool needToDismiss = true)
        {
            NegativeAction?.Invoke();
            if (needToDismiss)
            {
                FrontendMessage.Dismiss();
                WasShown = true;
                Engine.Instance.MessageCenter.MessageWasShown(this);
            }
        }

        public void NeutralButtonClicked(bool needToDismiss = true)
        {
            NeutralAction?.Invoke();
            if (needToDismiss)
            {
                FrontendMessage.Dismiss();
                WasShown = true;
                Engine.Instance.MessageCenter.MessageWasShown(this);
            }
        }

        private long GenerateId()
        {
            // Current local time in milliseconds plus this instance's hash code; for example, 1000
            // ms plus a hash of 42 gives 1042.
            return LpDateTime.DateTimeTotalMillis(LpDateTime.Now) + GetHashCode();
        }

        public override string ToString()
        {
            return GetType() + ": " + Text + " | wasShown = " + WasShown;
        }

        public bool IsExpired()
        {
            // The comparison is strict: with ExpirationTimestamp 5000, a server time of 5000 is
            // not expired and 5001 is.
            return (ExpirationTimestamp != 0) && (LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) > ExpirationTimestamp);
        }

        public void SetPositiveButton(string text, Action action)
        {
            PositiveButtonText = text;
            PositiveAction = action;
        }

        public void SetNegativeButton(string text, Action action)
        {
            NegativeButtonText = text;
            NegativeAction = action;
        }

        public void SetNeutralButton(string text, Action action)
        {
            NeutralButtonText = text;
            NeutralAction = action;
        }

        /// <summary>
        /// The positive slot holds the only button; a null action means a click just dismisses.
        /// </summary>
        public static Message CreateOneButtonMessage(string text, string buttonText, Action buttonAction = null)
        {
            Message message = new Message(text);
            message.SetPositiveButton(buttonText, buttonAction);
            return message;
        }


        public static Message CreateOkMessage(string text, Action buttonAction = null)
        {
            return CreateOneButtonMessage(text, I18N.OK, buttonAction);
        }

        public static Message CreateTwoButtonsMessage(string text, string positiveButtonText,
            string negativeButtonText, Action positiveButtonAction = null, Action negativeButtonAction = null)
        {
            Message message = new Message(text);
            message.SetPositiveButton(positiveButtonText, positiveButtonAction);
            message.SetNegativeButton(negativeButtonText, negativeButtonAction);
            return message;
        }

        /// <summary>
        /// Each item is rebuilt with a wrapped action that runs the item's own callback and then
        /// PositiveButtonClicked, so choosing any entry dismisses the sheet and advances the queue.
        /// The sheet's own positive button text and action stay unset.
        /// </summary>
        public static Message CreateActionSheet(string text,
            List<BaseChooserMessageItem> buttons)
        {
            ActionSheetMessage message = new ActionSheetMessage(text);
            List<BaseChooserMessageItem> buttonsList = new List<BaseChooserMessageItem>();
            foreach (var button in buttons)
            {
                Action action = () =>
                {
                    button.Action?.Invoke();
                    message.PositiveButtonClicked();
                };
                buttonsList.Add(new BaseChooserMessageItem(button.Text, action));
            }

            message.Buttons = buttonsList;
            return message;
        }

        public static Message CreateOkCancelMessage(string text, Action positiveButtonAction = null,
            Action negativeButtonAction = null)
        {
            return CreateTwoButtonsMessage(text, I18N.OK, I18N.CANCEL, positiveButtonAction, negativeButtonAction);
        }

        /// <summary>
        /// The returned callback reads the current screen each time it is invoked, so it reflects
        /// where the user is at Show time, not when the condition was built.
        /// </summary>
        public static Func<Tuple<bool, string>> CreateScreenCondition(params UI.ApplicationScreenType[] types)
        {
            return () =>
            {
                var currentScreen = LpBackend.Instance.Frontend.GetCurrentScreenType();
                if (!types.Contains(currentScreen))
                {
                    // The ScreenCondition prefix is what Show checks to keep the message queued
                    // after this failure.
                    return new Tuple<bool, string>(false, $"ScreenCondition types: {types} for: {currentScreen}");
                }

                return new Tuple<bool, string>(true, null);
            };
        }

        /// <summary>
        /// Virtual so a subclass can pick another frontend type; the base asks the frontend for a
        /// plain text message.
        /// </summary>
        public virtual IMessage InitFrontendMessage()
        {
            return LpBackend.Instance.Frontend.CreatePlainTextMessage(this);
        }

        private void CreateAndShowFrontendMessage()
        {
            Engine.Instance.Core.CreateAndShowFrontendMessage(this);
        }

        /// <summary>
        /// ShowNextMessage sorts descending by these values, so Force (4) goes first and Default
        /// (0) last.
        /// </summary>
        public enum Priorities
        {
            Default = 0,
            Points = 2,
            Polite = 3,
            Force = 4
        }
    }
}
