using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Feedback.Model;

namespace SyveTor.Feedback
{
    /// <summary>
    /// Model of the feedback module: feedback cards, records queued for the next sync and the
    /// customer's answer to the rate-the-app request.
    /// </summary>
    [Serializable]
    public class FeedbackModel : IModuleModel
    {
        public int CacheVersion => 1;

        public List<FeedbackCard> FeedbackCards { get; } = new List<FeedbackCard>();

        public List<FeedbackRecord> FeedbackRecords { get; set; } = new List<FeedbackRecord>();

        public FeedbackRecord FeedbackRemainder { get; set; }

        public string AskFeedbackText { get; set; }

        public int LastOutletId { get; set; }

        public bool AskToLeaveMarketFeedback { get; set; }

        /// <summary>
        /// Later until the customer answers; Later is never sent.
        /// </summary>
        public RateAppOnMarketAnswerType RateAppOnMarketAnswer { get; set; } = RateAppOnMarketAnswerType.Later;
    }
}
