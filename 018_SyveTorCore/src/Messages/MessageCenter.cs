/*
 * Keeps the queue of core messages and uses IsMessageShowing together with each message's prepared
 * flag to keep one on screen at a time. Add and AddMessages put messages in the list.
 * ShowNextMessage purges shown ones, orders the rest by priority and tries each until one shows or
 * has to wait. MessageWasShown, called from a message's button handlers, clears the flags and
 * starts the next round. Queue changes run under a lock on the Messages list; that lock is
 * re-entrant, so ShowNextMessage can run from inside Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Messages
{
    public class MessageCenter
    {
        public List<Message> Messages;

        public bool WasPoliteMessageShown;
        
        public bool WasNoInternetMessageShown;

        public bool WasBeelineNotFirstLaunchMessageShown;

        public bool WasCheckConnectionSettingsMessageShown;

        public bool WasServiceUnavaliableNotFirstLaunchMessageShown;

        /// <summary>
        /// Set by Message.Show when a message goes on screen, and cleared by MessageWasShown or by
        /// Add after a failed instant show.
        /// </summary>
        public bool IsMessageShowing;

        public MessageCenter()
        {
            Messages = new List<Message>();
            IsMessageShowing = false;
            WasPoliteMessageShown = false;
            WasNoInternetMessageShown = false;
            WasBeelineNotFirstLaunchMessageShown = false;
            WasCheckConnectionSettingsMessageShown = false;
            WasServiceUnavaliableNotFirstLaunchMessageShown = false;
        }

        public bool HasMessagesInQueue()
        {
            // Counts entries not yet marked shown, including one currently on screen.
            return Messages.Any(m => m.WasShown == false);
        }

        public void Add(Message message, bool instantShowing = true)
        {
            lock (Messages)
            {
                // Duplicates are judged by List.Contains, so adding the same instance twice does
                // nothing.
                if (message == null || Messages.Contains(message))
                {
                    return;
                }
                if (message is HintMessage && (message as HintMessage).Hint == null)
                {
                    return;
                }
                // Local messages go to the front and server messages to the back; after the stable
                // priority sort, newer local messages of equal priority come before older ones.
                if (!(message is ServerMessage))
                {
                    Messages.Insert(0, message);
                }
                else
                {
                    Messages.Add(message);
                }
                LpLogger.LOG_I("Added new Message: " + message.Text);
                // A false from Show means the message is expired or blocked by a condition, so the
                // queue is asked for another candidate.
                if (instantShowing && !message.Show())
                {
                    IsMessageShowing = false;
                    ShowNextMessage();
                }
            }
        }

        public void AddMessages(List<ServerMessage> messages)
        {
            foreach (var message in messages)
            {
                Add(message, false);
            }
            // Showing once after all messages are added lets priority order, not arrival order,
            // pick the first one.
            ShowNextMessage();
        }

        public void ShowNextMessage()
        {
            lock (Messages)
            {
                if (Messages.Count <= 0)
                {
                    return;
                }

                // Purging first keeps expired and dismissed messages out of the sort and the show
                // loop.
                Messages.RemoveAll(obj => obj.WasShown);

                if (Messages.Any(arg => arg.GetPreparedToBeShown()))
                {
                    return;
                }

                // The ordering is stable, so equal priorities keep the order that Add set up.
                var sorted = Messages.OrderByDescending(x => x.Priority).ToList();
                Messages.Clear();
                Messages.AddRange(sorted);

                foreach (var message in Messages)
                {
                    // Stops at the first true, which is either a message now shown or one waiting
                    // because another is showing; if none returns true, nothing is shown until the
                    // next call.
                    if (message.Show())
                    {
                        return;
                    }
                }
            }
        }

        public void MessageWasShown(Message message)
        {
            lock (Messages)
            {
                IsMessageShowing = false;
                message.SetPreparedToBeShown(false);

                // Matching by Id also removes a different instance that carries the same Id.
                Messages.RemoveAll(obj => (obj.Id == message.Id) || obj.WasShown);

                // Server messages of this queue are not kept in saved content (the messages
                // module keeps its own), so a seen one only leaves the queue.
                ShowNextMessage();
            }
        }

        public Message GetMessageById(long id)
        {
            lock (Messages)
            {
                // Returns null when no queued message has that id.
                return Messages.FirstOrDefault(message => message.Id == id);
            }
        }
    }
}
