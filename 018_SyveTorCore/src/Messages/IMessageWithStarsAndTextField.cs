/*
 * A feedback message that returns entered text plus a numeric star rating and an outlet id.
 */
namespace SyveTor.Core.Messages
{
    public interface IMessageWithStarsAndTextField : IMessageWithTextField, IMessage
    {
        int GetRatingNumber();
        int GetSelectedOutletId();
    }
}
