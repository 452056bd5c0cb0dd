/*
 * Purposes an in-app web view is opened for; Default is zero.
 */
namespace SyveTor.Core.UI
{
    public enum InternalWebViewType
    {
        Default,
        FollowGroupBelmemex,
        Tripadvisor,
        AuthBelmemex,
        FacebookLike,
        InstagramLike
    }
}
