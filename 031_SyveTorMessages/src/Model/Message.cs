/*
 * A queued dialog message holding its text, header, button labels and callbacks, expiry, priority
 * and display state. The callbacks and State are not serialized, so after a restore only the data
 * fields survive. Each On…Action handler runs the same sequence: callback, dismissal through the
 * controller, marking WasShown, then asking the module for the next message. The module gets its
 * queue order from CompareTo, by priority, and its identity from IdComparer, by type and Id.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Content;

namespace SyveTor.Messages.Model
{
    [Serializable]
    public class Message: IComparable<Message>
    {
        public long Id { get; private set; }

        public ApplicationScreenType ScreenRestriction = ApplicationScreenType.NONE;
            
        /// <summary>
        /// Higher values are more urgent; CompareTo places larger priorities first.
        /// </summary>
        public enum Priorities
        {
            Default = 0,
            Server = 1,
            Points = 2,
            Polite = 3, 
            Force = 4
        }
        
        public Priorities Priority { get; set; }
        
        public string Header { get; set; } = null;
        public string Text { get; private set; }
        
        public long ExpirationTimestamp { get; private set; }
        public string PositiveButtonText { get; private set; }
        [NonSerialized] private System.Action _positiveAction;

        public string NegativeButtonText { get; private set; }
        [NonSerialized] private System.Action _negativeAction;

        public string NeutralButtonText { get; }
        [NonSerialized] private System.Action _neutralAction;

        /// <summary>
        /// State is not serialized, so a restored message starts at NotShown again.
        /// </summary>
        [NonSerialized]
        internal State State = State.NotShown;

        public bool IsShowing => State == State.IsShowing;

        public Message(string text, string header = null, long expirationTimestamp = 0)
        {
            Id = GenerateId();
            Text = text;
            Header = header;
            ExpirationTimestamp = expirationTimestamp;
            Priority = Priorities.Default;
        }

        private long GenerateId()
        {
            // The Id is the current time in milliseconds plus this object's hash code.
            return LpDateTime.DateTimeTotalMillis(LpDateTime.Now)+this.GetHashCode();
        }

        public override string ToString()
        {
            return GetType().Name +": "+Text +" | State = "+State.ToString();
        }

        public bool IsExpired()
        {
            // A timestamp of 0 never expires; otherwise it is compared in milliseconds with server
            // UTC time, so a timestamp of 1000 is expired once server time passes 1000 ms.
            return ExpirationTimestamp != 0L && LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) > ExpirationTimestamp;
        }
        
        public void SetPositiveButton(string text, System.Action action)
        {
            PositiveButtonText = text;
            // Because of this wrapper, _positiveAction is non-null after the call even when action
            // is null.
            _positiveAction = () => action?.Invoke();
        }
        
        public void SetNegativeButton(string text, System.Action action)
        {
            NegativeButtonText = text;
            _negativeAction = () => action?.Invoke();
        }

        public void OnPositiveAction()
        {
            // The callback runs, then the dialog is dismissed. WasShown is set before
            // ShowNextMessage, so this message no longer counts as showing and is pruned from the
            // queue, letting the next one pass ShowMessage's checks.
            _positiveAction?.Invoke();
            MessagesModule.Instance.Controller?.DismissMessage(this);
            OnHasBeenShown();
            MessagesModule.Instance.ShowNextMessage();
        }

        public void OnNegativeAction()
        {
            _negativeAction?.Invoke();
            MessagesModule.Instance.Controller?.DismissMessage(this);
            OnHasBeenShown();
            MessagesModule.Instance.ShowNextMessage();
        }

        public void OnNeutralAction()
        {
            _neutralAction?.Invoke();
            MessagesModule.Instance.Controller?.DismissMessage(this);
            OnHasBeenShown();
            MessagesModule.Instance.ShowNextMessage();
        }

        public void OnHasBeenShown()
        {
            State = State.WasShown;
        }
        
        internal void OnMessageShowing()
        {
            State = State.IsShowing;
        }

        public virtual bool Show()
        {
            // Without a controller the message is handled as if the positive button were pressed:
            // its callback runs, it is marked shown and the queue advances, yet false is returned.
            if (MessagesModule.Instance.Controller == null)
            {
                LpLogger.LOG_W($"Message cannot be shown because controller was not initialized: {Text}");
                OnPositiveAction();
                return false;
            }
            return MessagesModule.Instance.Controller.ShowMessage(this);
        }
        
        public int CompareTo(Message other)
        {
            if (ReferenceEquals(this, other)) return 0;
            if (ReferenceEquals(null, other)) return 1;
            // Negated so sorting is descending by priority: Force (4) against Default (0) gives
            // -1, which places Force first.
            return -Priority.CompareTo(other.Priority);
        }

        public bool IsAllowOnScreen(ApplicationScreenType applicationScreenType)
        {
            // NONE allows every screen; any other restriction must match the given screen exactly.
            if(ScreenRestriction == ApplicationScreenType.NONE || ScreenRestriction == applicationScreenType)
                return true;
            
            LpLogger.LOG_I($"message: {Text} not allowed on screen: {applicationScreenType}");
            return false;
        }
        
        public static IEqualityComparer<Message> IdComparer { get; } = new IdEqualityComparer();

        private sealed class IdEqualityComparer : IEqualityComparer<Message>
        {
            public bool Equals(Message x, Message y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                if (ReferenceEquals(y, null)) return false;
                // Messages of different runtime types are never equal, even with the same Id.
                if (x.GetType() != y.GetType()) return false;
                return x.Id == y.Id;
            }

            public int GetHashCode(Message obj)
            {
                return obj.Id.GetHashCode();
            }
        }
    }
}
