/*
 * Guest answers to the prompt to rate the app in the store, and their sync-XML strings.
 */
using System;

namespace SyveTor.Feedback.Model
{
    public enum RateAppOnMarketAnswerType
    {
        Agree,
        DoNotDisturb,
        Later
    }

    public static class RateAppOnMarketAnswerExtension
    {
        /// <summary>
        /// Later maps to null because it is never sent. A value outside the enum throws.
        /// </summary>
        public static string GetFeedbackType(this RateAppOnMarketAnswerType type) {
            switch (type)
            {
                case RateAppOnMarketAnswerType.Agree:
                    return "agree";
                case RateAppOnMarketAnswerType.DoNotDisturb:
                    return "do-not-disturb";
                case RateAppOnMarketAnswerType.Later:
                    return null;
                default:
                    throw new Exception("Unknown feedback type "+type);
            }
        }
    }
}
