using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Com.VK.Api.Sdk.Auth;
using SyveTor.Backend;
using SyveTor.Core;
using SyveTor.Partner.Model;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Screens
{
    /// <summary>
    /// The launcher: holds the container that the app's screens (fragments) are shown in. Opened
    /// from the launcher it starts the backend, which shows the splash, registers, syncs and then
    /// shows the welcome screens and the main screen here. Opened with a link, it hands the link
    /// to the core, which opens the link's coupon on the main screen.
    /// </summary>
    [Activity(MainLauncher = true, Theme = "@style/SyveTorTheme", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait)]
    public class RootActivity : BaseActivity
    {
        /// <summary>
        /// What the frontends asked to show here, run in order once the activity is on the screen.
        /// </summary>
        public static readonly ConcurrentQueue<Action<BaseActivity>> PendingActions = new ConcurrentQueue<Action<BaseActivity>>();

        public static int ContainerId => Resource.Id.root_screen_fragment_container;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.root_activity);

            // A start from the launcher, or from a link while the app does not run, starts the
            // backend; one that a frontend asked for only shows its screen.
            if (savedInstanceState == null && (Intent?.Action == Intent.ActionMain
                || Intent?.Action == Intent.ActionView && Engine.Instance?.EngineState == EngineState.Initialized))
            {
                LpBackend.Instance?.Start();
            }

            OpenLink(Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            Intent = intent;
            OpenLink(intent);
            RunPendingActions();
        }

        /// <summary>
        /// A link the app is opened with (a VIEW intent's data): one whose query names a coupon
        /// opens it on the main screen; any other is asked for its smart landing's action.
        /// </summary>
        private static void OpenLink(Intent intent)
        {
            var link = intent?.Action == Intent.ActionView ? intent.Data : null;
            if (link == null)
            {
                return;
            }

            var query = link.QueryParameterNames.ToDictionary(name => name, link.GetQueryParameter);
            if (!BackendModule.Instance.ParseInitialActionIfNeeded(query))
            {
                Task.Run(() => BackendModule.Instance.SendSmartLandingRequest(link.ToString()));
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            RunPendingActions();
        }

        /// <summary>
        /// VK's sign-in (the follow-group card opens it) signs the guest in as the core does.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            BelmeMex.VkSdk.OnActivityResult(requestCode, resultCode, data, new BelmeMex.ActionCallback<VKAccessToken>(
                token => BackendModule.Instance.Controller.OnSignIn(LpAuthorizationType.Belmemex, token.UserId.ToString(), token.AccessToken, token.Email), null));
        }

        public void RunPendingActions()
        {
            while (!IsFinishing && PendingActions.TryDequeue(out var action))
            {
                action(this);
            }
        }
    }
}
