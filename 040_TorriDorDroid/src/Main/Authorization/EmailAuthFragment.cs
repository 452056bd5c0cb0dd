/*
 * An e-mail sign-in form. The entered text is always passed to the backend controller first, and
 * only text that passes RegularExpressions.IsEmailCorrect starts an Email sign-in, trimmed. An
 * optional button, shown when NewInstance asks for it, restores the account for the entered
 * address and goes back a screen when done.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Partner.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Main.Authorization
{
    /// <summary>
    /// Sign-in with an e-mail only: a correct address signs the guest in with it (the backend puts
    /// it into the e-mail question); a wrong one gets the backend's message. When asked for, a
    /// second button restores the account that holds this address.
    /// </summary>
    public class EmailAuthFragment : RootScreenFragment
    {
        /// <summary>
        /// Bundle key used only between NewInstance and SetupView.
        /// </summary>
        private const string ShowLoginButtonKey = "SHOW_LOGIN_BUTTON";

        protected override int LayoutResource => Resource.Layout.email_auth_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.AuthorizationScreen;

        public static EmailAuthFragment NewInstance(bool showLoginButton)
        {
            var arguments = new Bundle();
            arguments.PutBoolean(ShowLoginButtonKey, showLoginButton);
            return new EmailAuthFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.user_email_header).Text = I18N.SOCIAL_LOGIN_WITH_EMAIL;
            view.FindViewById<TextView>(Resource.Id.user_email_description).Text = I18N.EMAIL_SIGN_IN_FORM_TEXT_NOWEBDO;
            var email = view.FindViewById<EditText>(Resource.Id.user_email_input);
            email.Hint = I18N.PLACEHOLDER_EMAIL;
            var next = view.FindViewById<Button>(Resource.Id.next_button);
            next.Text = SyveTor.Core.Texts.I18N.SUBMIT_YOUR_EMAIL;
            next.Click += async (sender, args) =>
            {
                var text = email.Text;
                // Called before the check for any text, even empty or malformed text.
                BackendModule.Instance.Controller.OnEnteredEmailDuringAuthorizationProcess(text);
                // The check runs on the raw text, while sign-in receives the trimmed text.
                if (RegularExpressions.IsEmailCorrect(text))
                {
                    // The trimmed address is passed twice, as the second and fourth arguments,
                    // with null in the third.
                    await BackendModule.Instance.Controller.OnSignIn(LpAuthorizationType.Email, text.Trim(), null, text.Trim());
                }
            };
            var login = view.FindViewById<Button>(Resource.Id.email_login_button);
            login.Text = I18N.SIGN_IN_PROFILE_BUTTON;
            // Hidden when there are no arguments or the flag is false.
            login.Visibility = Arguments != null && Arguments.GetBoolean(ShowLoginButtonKey) ? ViewStates.Visible : ViewStates.Gone;
            // The restore gets the untrimmed text; its callback goes back a screen on the UI
            // thread and is skipped if the fragment no longer has an activity.
            login.Click += async (sender, args) => await BackendModule.Instance.RestoreAccount(email.Text, () => Activity?.RunOnUiThread(() => Activity.OnBackPressed()));
        }
    }
}
