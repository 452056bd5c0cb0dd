using System.Threading.Tasks;
using SyveTor.Likes;
using SyveTor.Likes.Model;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Likes
{
    public class LikesFrontend : AppFrontend, ILikesFrontend
    {
        public void EnsureFollowVkGroup(FollowVkCard followVkCard) => NotInApp(nameof(EnsureFollowVkGroup));

        /// <summary>
        /// The app has no social sign-in yet, so it cannot see that the guest follows the group.
        /// </summary>
        public Task<bool> CheckFollowingVk(FollowVkCard followVkCard) => Task.FromResult(false);
    }
}
