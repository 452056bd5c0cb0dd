/*
 * A message that returns the text the user typed into its field.
 */
namespace SyveTor.Core.Messages
{
    public interface IMessageWithTextField : IMessage
    {
        string GetTextFieldAnswer();
    }
}
