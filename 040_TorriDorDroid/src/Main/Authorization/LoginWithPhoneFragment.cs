/*
 * Sets the phone sign-in screen's texts and wires its two buttons to the backend controller; each
 * button reads the phone field when it is clicked, not when the view is set up.
 */
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core.UI;
using SyveTor.Partner.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Main.Authorization
{
    /// <summary>
    /// Sign-in with a phone number: the number goes to the backend controller, which checks it,
    /// and a second button asks it for the verification code again.
    /// </summary>
    public class LoginWithPhoneFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.login_with_phone_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.AuthorizationScreen;

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.SOCIAL_LOGIN_WITH_PHONE;
            var phone = view.FindViewById<EditText>(Resource.Id.phone_number);
            phone.Hint = I18N.PLACEHOLDER_PHONE;
            var next = view.FindViewById<Button>(Resource.Id.next_button);
            next.Text = I18N.SUBMIT_YOUR_PHONE;
            // The number goes to the controller exactly as typed, even when empty, since nothing
            // is checked here.
            next.Click += (sender, args) => BackendModule.Instance.Controller.OnEnteredPhoneDuringAuthorizationProcess(phone.Text);
            var again = view.FindViewById<Button>(Resource.Id.request_code_again);
            again.Text = I18N.AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN;
            // Resending uses the field's current text, so a number edited after the first submit
            // is the one the new code is requested for.
            again.Click += (sender, args) => BackendModule.Instance.Controller.OnRequestVerificationCodeAgain(LpAuthorizationType.Phone, phone.Text);
        }
    }
}
