/*
 * A displayable message that can be shown, dismissed and asked whether it is ready.
 */
namespace SyveTor.Core.Messages
{
    public interface IMessage
    {
        void Show();

        void Dismiss();

        bool ReadyToBeShown();
    }
}
