using Android.App;
using Android.Content;
using Android.Widget;
using SyveTor.Core.Modules;
using TorriDor.Droid.Base.Screencontroller;

namespace TorriDor.Droid.Base
{
    /// <summary>
    /// Base of the app's module frontends: the context they show screens from, and the module
    /// frontend calls every module shares (loading indicator, call, exit).
    /// </summary>
    public abstract class AppFrontend : IModuleFrontend
    {
        /// <summary>
        /// The activity on the screen, else the application.
        /// </summary>
        protected Context Context => ScreenController.Instance?.Context ?? Application.Context;

        protected void RunOnUiThread(System.Action action)
        {
            if (Context is Activity activity)
            {
                activity.RunOnUiThread(action);
            }
            else
            {
                new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);
            }
        }

        public virtual void ShowLoadingIndicator(string text, float backgroundAlpha = 1f)
        {
            RunOnUiThread(() => (Context as Screens.BaseActivity)?.ShowLoadingIndicator(text));
        }

        public virtual void HideLoadingIndicator()
        {
            RunOnUiThread(() => (Context as Screens.BaseActivity)?.HideLoadingIndicator());
        }

        public virtual void MakeCall(string phone)
        {
            var intent = new Intent("android.intent.action.DIAL", Android.Net.Uri.Parse("tel:" + phone));
            intent.AddFlags(ActivityFlags.NewTask);
            Context.StartActivity(intent);
        }

        public virtual void ExitApplication()
        {
            RunOnUiThread(() => (Context as Activity)?.FinishAffinity());
        }

        /// <summary>
        /// For a request whose screen the app does not have yet.
        /// </summary>
        protected void NotInApp(string request)
        {
            SyveTor.Core.Logger.LpLogger.LOG_W($"{GetType().Name}.{request}(): the app has no screen for this yet.");
        }

        protected void ShowToast(string text)
        {
            RunOnUiThread(() => Toast.MakeText(Context, text, ToastLength.Long).Show());
        }
    }
}
