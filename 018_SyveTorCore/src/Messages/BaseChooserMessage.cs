/*
 * Base for chooser messages that hold a text and a Buttons list, which stays null until a caller
 * assigns it.
 */
using System.Collections.Generic;

namespace SyveTor.Core.Messages
{
    public abstract class BaseChooserMessage<T> : Message where T : BaseChooserMessageItem
    {
        public List<T> Buttons { get; set; }

        public BaseChooserMessage(string text) : base(text, null, -1, 0)
        { }
    }
}
