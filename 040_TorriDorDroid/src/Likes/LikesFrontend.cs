using System.Threading.Tasks;
using Android.Content;
using Com.VK.Api.Sdk;
using Newtonsoft.Json.Linq;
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
        /// Asks VK whether the guest is a member of the card's group (the API's groups.isMember).
        /// </summary>
        public Task<bool> CheckFollowingVk(FollowVkCard followVkCard) => Task.Run(() =>
        {
            var call = new VKMethodCall.Builder()
                .InvokeMethod("groups.isMember")
                .InvokeArgs("group_id", followVkCard.Link)
                .InvokeArgs("user_id", VK.UserId.ToString())
                .InvokeVersion(VK.ApiVersion)
                .Build();
            return VK.ApiManager.Execute(call, new MemberParser()) is Java.Lang.Boolean member && member.BooleanValue();
        });

        /// <summary>
        /// groups.isMember's answer: a response of 1 for a member, 0 otherwise.
        /// </summary>
        private class MemberParser : Java.Lang.Object, IVKApiResponseParser
        {
            public Java.Lang.Object Parse(string response) => JObject.Parse(response)["response"]?.Value<int>() == 1;
        }
    }
}
