/*
 * Action-sheet variant of the chooser message; the frontend builds its own view from this object's
 * text and Buttons.
 */
namespace SyveTor.Core.Messages
{
    public class ActionSheetMessage : BaseChooserMessage<BaseChooserMessageItem>
    {
        public ActionSheetMessage(string text) : base(text)
        { }

        public override IMessage InitFrontendMessage()
        {
            return LpBackend.Instance.Frontend.CreateActionSheetMessage(this);
        }
    }
}
