using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core.UI;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Main.Authorization
{
    /// <summary>
    /// The ways to sign in that the partner offers; a tap starts the one chosen.
    /// </summary>
    public class AuthorizationFragment : RootScreenFragment
    {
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
                var action = authType.Action;
                item.Enabled = action != null;
                item.Click += (sender, args) => Task.Run(action);
                list.AddView(item);
            }
        }
    }
}
