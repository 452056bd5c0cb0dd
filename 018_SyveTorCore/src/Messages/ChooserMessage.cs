/*
 * Chooser variant whose Buttons carry images; InitFrontendMessage hands this object to the
 * frontend factory, which builds the displayed message.
 */
using SyveTor.Core.Model;

namespace SyveTor.Core.Messages
{
    public class ChooserMessage : BaseChooserMessage<ChooserMessageItem>
    {
        public ChooserMessage(string text) : base(text)
        {
        }

        public override IMessage InitFrontendMessage()
        {
            return LpBackend.Instance.Frontend.CreateChooserMessage(this);
        }
    }
}
