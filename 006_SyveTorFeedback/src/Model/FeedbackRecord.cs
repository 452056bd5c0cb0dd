/*
 * Model for one piece of guest feedback, plus the mapping between FeedbackType and the strings
 * used in sync XML. Records are stamped on creation and sent by the module's sync request.
 */
using System;
using SyveTor.Core.Utils;

namespace SyveTor.Feedback.Model
{
    [Serializable]
    public class FeedbackRecord
    {
        /// <summary>
        /// CreationTimestamp is fixed here from the device UTC clock in milliseconds. It has no
        /// setter, so it cannot change after construction.
        /// </summary>
        public FeedbackRecord()
        {
            CreationTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.UtcNow);
        }

        /// <summary>
        /// Written to sync XML only when OrderId is 0.
        /// </summary>
        public int SalesOutletId { get; set; }

        public int OrderId { get; set; }

        public FeedbackType Type { get; set; }

        public long ClientCouponId { get; set; }

        public string Comment { get; set; }

        public int Rating { get; set; }

        public long CreationTimestamp { get; }

        /// <summary>
        /// Message text shown to the guest, kept separate from the guest's own Comment.
        /// </summary>
        public string Text { get; set; }
    }

    public enum FeedbackType
    {
        Default,
        Kitchen,
        Service
    }

    public static class FeedbackTypeExtension
    {
        /// <summary>
        /// Any unrecognised string, including null, maps to Default.
        /// </summary>
        public static FeedbackType ParseFeedbackType(this string feedbackType)
        {
            switch (feedbackType)
            {
                case "kitchen":
                    return FeedbackType.Kitchen;
                case "service":
                    return FeedbackType.Service;
                default:
                    return FeedbackType.Default;
            }
        }

        /// <summary>
        /// Inverse of ParseFeedbackType for the three values. Undefined enum values also give
        /// "default".
        /// </summary>
        public static string GetFeedbackRecordType(this FeedbackType type) {
            switch (type)
            {
                case FeedbackType.Default:
                    return "default";
                case FeedbackType.Kitchen:
                    return "kitchen";
                case FeedbackType.Service:
                    return "service";
                default:
                    return "default";
            }
        }
    }
}
