/*
 * Builds the promo code screen: the send button trims the typed code, hides any shown error and
 * sends the code on a background task, and the skip button calls OnNoCode. Both actions are
 * virtual, so a subclass can send the code elsewhere or handle skipping differently. Errors reach
 * the screen through ShowTextFieldError, which fills and shows the error label.
 */
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.PromoCode;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.PromoCode
{
    /// <summary>
    /// The promo code a guest may have been given at the first start: send it, or go on without.
    /// </summary>
    public class EnterReferralPromocodeFragment : RootScreenFragment
    {
        private EditText _codeInput;
        private TextView _errorView;

        protected override int LayoutResource => Resource.Layout.enter_promocode_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.PromoCodeScreen;

        public static EnterReferralPromocodeFragment NewInstance()
        {
            return new EnterReferralPromocodeFragment();
        }

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.PROMOCODE_HEADER;
            view.FindViewById<TextView>(Resource.Id.subtitle_text).Text = I18N.PROMOCODE_UPDATED_SUBTITLE;
            _codeInput = view.FindViewById<EditText>(Resource.Id.promocode);
            _errorView = view.FindViewById<TextView>(Resource.Id.error_edit_text);

            var send = view.FindViewById<Button>(Resource.Id.next_button);
            send.Text = I18N.CONTINUE;
            send.Click += (sender, args) =>
            {
                // A null text passes on a null code.
                var code = _codeInput.Text?.Trim();
                // Hidden before sending so an earlier error doesn't stay up while the new code is
                // checked; a new error shows it again.
                _errorView.Visibility = ViewStates.Gone;
                Task.Run(() => SendCode(code));
            };

            var noCode = view.FindViewById<Button>(Resource.Id.skip_button);
            noCode.Text = I18N.PROMOCODE_DONT_HAVE_BUTTON;
            noCode.Click += (sender, args) => OnNoCode();
        }

        protected virtual void OnNoCode()
        {
            Task.Run(PromoCodeModule.Instance.Controller.OnClickedNoPromocode);
        }

        protected virtual Task SendCode(string code)
        {
            return PromoCodeModule.Instance.Controller.OnEnterReferralPromocode(code);
        }

        public override bool ShowTextFieldError(string errorText)
        {
            // Before SetupView has run there is no label, and false reports the error as not
            // shown.
            if (_errorView == null)
            {
                return false;
            }

            _errorView.Text = errorText;
            _errorView.Visibility = ViewStates.Visible;
            return true;
        }
    }
}
