/*
 * One chooser button: display text paired with the Action to run, both fixed at construction.
 */
using System;
using SyveTor.Core.Model;

namespace SyveTor.Core.Messages
{
    public class BaseChooserMessageItem
    {
        public string Text { get; }
        public Action Action { get; }

        public BaseChooserMessageItem(string text, Action action)
        {
            Action = action;
            Text = text;
        }
    }
}
