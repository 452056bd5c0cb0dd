/*
 * Modal dialog that asks the user to confirm a present redemption. NewInstance stores the action
 * in the fragment arguments as a bundle. OnCreate rebuilds the action from those arguments, so the
 * dialog can be recreated from its bundle. OnCreateDialog then inflates a custom layout whose
 * texts come from that action.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Utils;
using SyveTor.Loyalty.Utils;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Loyalty
{
    public class RedeemPresentMessageFragment : SafeDialogFragment
    {
        protected View RootLayout;
        private RedeemPresentAction _action;

        public static RedeemPresentMessageFragment NewInstance(RedeemPresentAction action)
        {
            var fragment = new RedeemPresentMessageFragment();
            // The action is cast to CommonAction to use its ToBundle serialization.
            var bundle = ((CommonAction)action).ToBundle();
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Arguments must have been set by NewInstance. A fragment created any other way has no
            // action to read.
            _action = new RedeemPresentAction(Arguments.GetAction());
        }

        public override Dialog OnCreateDialog(Bundle p0)
        {
            var builder = new Android.Support.V7.App.AlertDialog.Builder(Context, Resource.Style.TorriDorTheme_AlertDialog);
            var inflater = LayoutInflater.From(builder.Context);
            builder.SetView(InflateView(inflater));

            return builder.Create();
        }

        private View InflateView(LayoutInflater inflater)
        {
            RootLayout = inflater.Inflate(Resource.Layout.modal_message_layout, null);

            // The icon is a text view drawn with an icon font, so the symbol is set as text.
            RootLayout.FindViewById<TextView>(Resource.Id.message_icon).SetIconFontSymbol("/");

            RootLayout.FindViewById<TextView>(Resource.Id.message_text).Text = _action.Description;

            var button = RootLayout.FindViewById<Customviews.BottomButton>(Resource.Id.message_left_button);
            button.ActionText.Text = _action.ButtonText;
            // Confirming runs the action before dismissing the dialog.
            button.SetActionButtonClick((s, a) =>
             {
                 _action.OnButtonClick();
                 this.Dismiss();
             });
            var cancelButton = RootLayout.FindViewById<TextView>(Resource.Id.message_right_button);
            cancelButton.Text = I18N.CANCEL;
            // Cancel only dismisses and never runs the action.
            cancelButton.Click += (sender, args) => { this.Dismiss(); };
            return RootLayout;
        }
    }
}
