using System.Threading.Tasks;
using Android.Content;
using Com.VK.Api.Sdk;
using SyveTor.Likes;
using SyveTor.Likes.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Likes
{
    public class LikesFrontend : AppFrontend, ILikesFrontend
    {
        /// <summary>
        /// A guest signed in to VK gets the group's page, and the module then checks the follow.
        /// Otherwise VK's sign-in opens first and the guest is told to sign in.
        /// </summary>
        public void EnsureFollowVkGroup(FollowVkCard followVkCard)
        {
            RunOnUiThread(() =>
            {
                if (!VK.IsLoggedIn)
                {
                    VK.Login(Context as Android.App.Activity);
                    ShowToast(I18N.SOCIAL_LOGIN_WITH_VK);
                    return;
                }

                Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(followVkCard.FullLink)));
                _ = LikesModule.Instance.Controller.CheckFollowing(followVkCard);
            });
        }

        /// <summary>
        /// The app has no VK API call that tells a group's members, so it cannot see the follow.
        /// </summary>
        public Task<bool> CheckFollowingVk(FollowVkCard followVkCard) => Task.FromResult(false);
    }
}
