/*
 * Feedback categories; None is declared first, so it is the default value.
 */
namespace SyveTor.Core.Model
{
    public enum FeedbackType
    {
        None,
        Default,
        Kitchen,
        Service
    }
}
