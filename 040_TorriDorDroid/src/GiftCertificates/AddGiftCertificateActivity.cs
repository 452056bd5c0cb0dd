using Android.App;
using Android.Content.PM;
using Android.OS;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Modules.GiftCertificates;
using TorriDor.Droid.Screens;

namespace TorriDor.Droid.GiftCertificates
{
    /// <summary>
    /// Holds the add screen (AddGiftCertificateFragment), which closes its activity once the
    /// certificate is added.
    /// </summary>
    [Activity(Theme = "@style/SyveTorTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AddGiftCertificateActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.root_activity);
            SupportFragmentManager.BeginTransaction().Replace(RootActivity.ContainerId, AddGiftCertificateFragment.NewInstance()).Commit();
        }
    }
}
