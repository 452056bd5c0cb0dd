/*
 * Lists the guest's linked accounts as plain text rows under the linked-accounts title.
 * UserModule's list is read once, when the view is set up.
 */
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Texts;
using SyveTor.User;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.User
{
    /// <summary>
    /// The accounts linked to the guest (their kind and screen name), as the user module holds them.
    /// </summary>
    public class LinkedAccountsFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.PersonalInfoScreen;

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.LINKED_ACCOUNTS;
            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            // An empty LinkedAccounts leaves the container with no rows. The rows get no click
            // handler.
            foreach (var account in UserModule.Instance.LinkedAccounts)
            {
                var item = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
                // An account of kind "Email" with screen name "ann" shows as "Email: ann".
                item.Text = account.GetAccountStringType() + ": " + account.ScreenName;
                list.AddView(item);
            }
        }
    }
}
