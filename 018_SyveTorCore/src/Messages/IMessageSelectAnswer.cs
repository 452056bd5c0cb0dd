/*
 * A message whose user choice is read back as a string.
 */
namespace SyveTor.Core.Messages
{
    public interface IMessageSelectAnswer : IMessage
    {
        string GetSelectorAnswer();
    }
}
