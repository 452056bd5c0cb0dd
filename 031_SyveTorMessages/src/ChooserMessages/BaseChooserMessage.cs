/*
 * Defines the shared shape of chooser messages. Each is a message with a Buttons list of one item
 * type, and each item pairs display text with an Action. ButtonMessageItem adds a ButtonType of
 * Accent, Cancel or Hint. Subclasses pick the item type through the generic parameter.
 */
using System;
using System.Collections.Generic;
using SyveTor.Images.Model;
using SyveTor.Messages.Model;

namespace SyveTor.Messages.ChooserMessages
{
    public abstract class BaseChooserMessage<T> : Message where T : BaseChooserMessageItem
    {
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add items at once.
        /// </summary>
        public List<T> Buttons { get; set; } = new List<T>();

        /// <summary>
        /// Passes 0 in the third base slot, the slot ServerMessage fills with its expiration
        /// timestamp.
        /// </summary>
        public BaseChooserMessage(string text, string header = null) : base(text, header, 0)
        {
        }
    }

    public class BaseChooserMessageItem
    {
        public Action Action { get; }
        public string Text { get; }

        public BaseChooserMessageItem(string text, Action action)
        {
            Text = text;
            Action = action;
        }
    }

    public class ButtonMessageItem : BaseChooserMessageItem
    {
        public ButtonType Type { get; }

        public ButtonMessageItem(string text, ButtonType buttonType, Action action) : base(text, action)
        {
            Type = buttonType;
        }

        public enum ButtonType
        {
            Accent,
            Cancel,
            Hint
        }
    }
}
