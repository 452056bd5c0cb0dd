/*
 * A chooser message that has both text and a header and whose buttons are ButtonMessageItem
 * entries.
 */
namespace SyveTor.Messages.ChooserMessages
{
    public class AccentButtonMessage : BaseChooserMessage<ButtonMessageItem>
    {
        public AccentButtonMessage(string text, string header) : base(text, header)
        {
        }
    }
}
