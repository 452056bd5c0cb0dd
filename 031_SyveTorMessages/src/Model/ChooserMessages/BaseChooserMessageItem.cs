/*
 * A single chooser button: message text paired with an Action that is stored as given, with no
 * null check.
 */
using System;

namespace SyveTor.Messages.Model.ChooserMessages
{
    public class BaseChooserMessageItem : Message
    {
        public Action Action { get; }

        public BaseChooserMessageItem(string text, Action action) : base(text)
        {
            Action = action;
        }
    }
}
