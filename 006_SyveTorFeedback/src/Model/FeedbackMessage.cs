using System;
using SyveTor.Messages.Model.ServerMessages;
using SyveTor.Texts;

namespace SyveTor.Feedback.Model
{
    /// <summary>
    /// Server message asking the customer to rate a visit or an order.
    /// </summary>
    [Serializable]
    public class FeedbackMessage : ServerMessage
    {
        public FeedbackRecord FeedbackRecord { get; }

        public FeedbackMessage(string text, long expirationTimestamp, FeedbackRecord feedbackRecord) : base(ServerMessageTypes.Feedback, text, expirationTimestamp)
        {
            FeedbackRecord = feedbackRecord;
        }

        protected override void SetButtonsAndActions()
        {
            SetPositiveButton(I18N.OK, () => FeedbackModule.Instance.Controller?.OnClickedCard());
            // Later keeps the record as the reminder shown on the main screen.
            SetNegativeButton(I18N.LATER, () =>
            {
                FeedbackModule.Instance.Model.FeedbackRemainder = FeedbackRecord;
                FeedbackModule.Instance.Save();
            });
        }
    }
}
