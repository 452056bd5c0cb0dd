/*
 * A chooser whose buttons are ChooserMessageItem, which the type constraint requires to derive
 * from BaseChooserMessageItem.
 */
using SyveTor.Messages.ChooserMessages;

namespace SyveTor.Messages.Model.ChooserMessages
{
    public class ChooserMessage : BaseChooserMessage<ChooserMessageItem>
    {
        public ChooserMessage(string text) : base(text)
        {
        }
    }
}
