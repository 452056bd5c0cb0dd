/*
 * Holds a rating and a message for the feedback card on the main screen.
 */
using SyveTor.Backend.UI;

namespace SyveTor.Feedback
{
    public class FeedbackMessageElement : IMainScreenElement
    {
        public int CurrentRating { get; }
        public string MessageText { get; }

        public FeedbackMessageElement(int currentRating, string message)
        {
            MessageText = message;
            CurrentRating = currentRating;
        }

        public MainScreenElementType ScreenCardType => MainScreenElementType.Feedback;

        /// <summary>
        /// Combines the rating times 397 with the message hash by XOR, counting a null message as
        /// 0, so rating 2 with no message hashes to 794.
        /// </summary>
        public override int GetHashCode()
        {
            return (CurrentRating * 397) ^ (MessageText != null ? MessageText.GetHashCode() : 0);
        }

        public override string ToString()
        {
            return $"FeedbackMessageCard: {MessageText}, rating: [{CurrentRating}]";
        }
    }
}
