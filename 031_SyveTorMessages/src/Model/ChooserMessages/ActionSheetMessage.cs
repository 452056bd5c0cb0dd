/*
 * A chooser message whose buttons are base items, each pairing text with an action.
 */
namespace SyveTor.Messages.Model.ChooserMessages
{
    public class ActionSheetMessage : BaseChooserMessage<BaseChooserMessageItem>
    {
        public ActionSheetMessage(string text) : base(text)
        {
        }
    }
}
