/*
 * Answers to the rate-the-app prompt: agree, do not disturb, or later.
 */
namespace SyveTor.Core.Model
{
    public enum RateAppOnMarketAnswerType
    {
        Agree,
        DoNotDisturb,
        Later
    }
}
