using Android.Content;
using SyveTor.GiftCertificates;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Modules.GiftCertificates;

namespace TorriDor.Droid.GiftCertificates
{
    public class GiftCertificatesFrontend : AppFrontend, IGiftCertificatesFrontend
    {
        public void ShowAddGiftCertificateScreen()
        {
            RunOnUiThread(() => Context.StartActivity(new Intent(Context, typeof(AddGiftCertificateActivity))));
        }

        /// <summary>
        /// The list on the screen shows the certificates again; a list opened later reads them
        /// when it shows.
        /// </summary>
        public void UpdateGiftCertificates()
        {
            RunOnUiThread(() => (ScreenController.Instance?.CurrentActivity as GiftCertificatesListProfileActivity)?.UpdateMethods());
        }
    }
}
