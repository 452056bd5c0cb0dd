using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Texts;
using TorriDor.Droid.Base.Utils;

namespace TorriDor.Droid.User
{
    /// <summary>
    /// The restore-account sheet: the guest's e-mail goes to the backend, which looks for the
    /// account that holds it; the sheet closes when the backend is done with it.
    /// </summary>
    public class RestoreAccountSheet : SafeDialogFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.email_auth_fragment, container, false);
            view.FindViewById<TextView>(Resource.Id.user_email_header).Text = SyveTor.Core.Texts.I18N.SUBMIT_YOUR_EMAIL;
            view.FindViewById(Resource.Id.user_email_description).Visibility = ViewStates.Gone;
            view.FindViewById(Resource.Id.email_login_button).Visibility = ViewStates.Gone;
            var email = view.FindViewById<EditText>(Resource.Id.user_email_input);
            email.Hint = I18N.PLACEHOLDER_EMAIL;
            var next = view.FindViewById<Button>(Resource.Id.next_button);
            next.Text = I18N.NEXT;
            next.Click += async (sender, args) => await BackendModule.Instance.RestoreAccount(email.Text, () => Activity?.RunOnUiThread(Dismiss));
            return view;
        }
    }
}
