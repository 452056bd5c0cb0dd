using Android.App;
using Android.OS;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.UI;
using SyveTor.Maps;
using SyveTor.Partner;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Screens.Viewhelpers;

namespace TorriDor.Droid.Partner
{
    /// <summary>
    /// About us: the partner's name and text, phone, site and contacts, its outlets (a tap opens
    /// one in the maps app, the button all of them on the map) and the text about the app.
    /// </summary>
    [Activity(Theme = "@style/SyveTorTheme")]
    public class InfoActivity : BaseActivity
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.InfoScreen;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Reload();
        }

        /// <summary>
        /// Shows the partner's info as the core holds it now.
        /// </summary>
        public void Reload()
        {
            SetContentView(Resource.Layout.info_activity);
            var backend = LpBackend.Instance;
            var views = new InfoScreenViews(this);
            views.SetTitle(backend.ApplicationName);
            views.SetDescription(backend.TextAboutPartner, backend.TextAboutApp);
            views.SetPartnerPhoneAndSite(backend.PartnerPhone, backend.PartnerSite);
            views.SetContacts(backend.PartnerContacts);
            views.SetLocationButton((sender, args) => PartnerModule.Instance.Controller.OnOpenPartnerLocations());

            var outlets = FindViewById<LinearLayout>(Resource.Id.ll_outlets);
            foreach (var outlet in backend.Outlets)
            {
                var item = new TextView(this) { Text = outlet.Name + "\n" + outlet.Address };
                item.Click += (sender, args) => MapsModule.Instance.Controller.OpenMaps(outlet);
                outlets.AddView(item);
            }
        }
    }
}
