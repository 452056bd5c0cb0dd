using Android.App;
using Android.OS;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.UI;
using SyveTor.Support;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Support
{
    /// <summary>
    /// Tech support when online support cannot be had: the guest's id to tell the operator, the
    /// app's version and the last sync, as the support module gives them.
    /// </summary>
    [Activity(Theme = "@style/SyveTorTheme")]
    public class TechSupportActivity : BaseActivity
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.TechsupportScreen;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.techsupport_activity);
            var support = SupportModule.Instance;
            FindViewById<TextView>(Resource.Id.title_text).Text = I18N.NAVIGATION_TECHSUPPORT;
            FindViewById<TextView>(Resource.Id.support_user_id).Text = I18N.SUPPORT_SAY_YOU_ID_TO_OPERATOR + " " + LpBackend.Instance.PublicId;
            FindViewById<TextView>(Resource.Id.support_version).Text = support.Controller.GetBuildVersion();
            FindViewById<TextView>(Resource.Id.support_last_sync).Text = support.GetLastSyncTimestamp();
        }
    }
}
