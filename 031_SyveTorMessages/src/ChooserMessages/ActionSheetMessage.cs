/*
 * A chooser message built from text alone, whose buttons are plain chooser items.
 */
namespace SyveTor.Messages.ChooserMessages
{
    public class ActionSheetMessage : BaseChooserMessage<BaseChooserMessageItem>
    {
        public ActionSheetMessage(string text) : base(text)
        {
        }
    }
}
