/*
 * Lists the partner's sign-in methods from BackendModule. Each item runs the type's own core
 * action or, for Facebook and Google, starts that SDK's sign-in on the UI thread. The SDK results
 * come back through OnActivityResult, which offers them to the Facebook callback manager first and
 * passes them to the Google callback only if Facebook did not handle them.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using SyveTor.Backend;
using SyveTor.Core.UI;
using SyveTor.Partner.Model;
using TorriDor.Droid.Base.Screens;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace TorriDor.Droid.Main.Authorization
{
    /// <summary>
    /// The ways to sign in that the partner offers; a tap starts the one chosen: the core's action,
    /// or the social network's own sign-in (Facebook, Google), whose result goes to the backend.
    /// </summary>
    public class AuthorizationFragment : RootScreenFragment
    {
        /// <summary>
        /// The same manager is registered with LoginManager and fed in OnActivityResult; a
        /// different one there would lose Facebook's result.
        /// </summary>
        private readonly ICallbackManager _facebookCallbackManager = CallbackManagerFactory.Create();
        /// <summary>
        /// Set only when Google sign-in starts, so it stays null until then and OnActivityResult
        /// skips it.
        /// </summary>
        private GoogleAuthCallBack _google;

        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.AuthorizationScreen;

        public static AuthorizationFragment NewInstance()
        {
            return new AuthorizationFragment();
        }

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = SyveTor.Texts.I18N.SOCIAL_LOGIN_HEADER_EXISTING_ACCOUNT;
            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            foreach (var authType in BackendModule.Instance.GetAuthTypes())
            {
                var item = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
                item.Text = authType.Title;
                // A core action takes precedence over the social sign-in; a type with neither gets
                // null.
                var action = authType.Action ?? SocialSignIn(authType.Type);
                // An item with no action is disabled, so its click handler does not fire.
                item.Enabled = action != null;
                // The action runs off the UI thread; the social actions switch back to the UI
                // thread themselves, because their SDK calls need the activity.
                item.Click += (sender, args) => Task.Run(action);
                list.AddView(item);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Reported on every resume, including the return from a sign-in screen.
            BackendModule.Instance.Controller.OnShownScreen(ScreenType);
        }

        private System.Action SocialSignIn(LpAuthorizationType type)
        {
            switch (type)
            {
                case LpAuthorizationType.Facebook:
                    return () => Activity.RunOnUiThread(() =>
                    {
                        // The callback is registered on each tap, just before login starts.
                        LoginManager.Instance.RegisterCallback(_facebookCallbackManager, new FacebookCallback());
                        LoginManager.Instance.LogInWithReadPermissions(Activity, new[] { "public_profile", "email" });
                    });
                case LpAuthorizationType.Google:
                    return () => Activity.RunOnUiThread(() =>
                    {
                        // A new callback is created on each tap and replaces the earlier one,
                        // which OnActivityResult then no longer reaches.
                        _google = new GoogleAuthCallBack(Activity);
                        _google.SignIn();
                    });
                default:
                    return null;
            }
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The manager returns false for results that are not Facebook's; only then is the
            // Google callback asked.
            if (!_facebookCallbackManager.OnActivityResult(requestCode, resultCode, data))
            {
                _google?.OnActivityResult(requestCode, (Android.App.Result) resultCode, data);
            }
        }
    }
}
