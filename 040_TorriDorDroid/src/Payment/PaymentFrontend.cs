/*
 * Android side of the payment frontend: each call either starts a screen through
 * StartIntentInRootActivity, which hands a fragment to the root activity, or posts work onto the
 * UI thread. Checkout refresh and card-input closing act on ScreenController's current activity,
 * so they do nothing when there is none or it is not an AppCompatActivity. The CVV dialog turns
 * the dialog's buttons into a task result, so background code can await the guest's entry.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Support.V7.App;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Fragments;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Payment
{
    /// <summary>
    /// The payment module's screens: the payment methods (of a payment, or the profile's saved
    /// cards), the card input, the CVV dialog and hint, and the gate's page.
    /// </summary>
    public class PaymentFrontend : AppFrontend, IPaymentFrontend
    {
        /// <summary>
        /// The screens shown now that show the payment (the checkout) are shown again.
        /// </summary>
        public void UpdateCheckoutScreen()
        {
            RunOnUiThread(() =>
            {
                // Both the visible fragments and the activity itself may implement IViewCheckout,
                // so each of them is asked to refresh.
                if (ScreenController.Instance?.CurrentActivity is AppCompatActivity activity)
                {
                    foreach (var checkout in activity.VisibleFragments<IViewCheckout>())
                    {
                        checkout.UpdateCheckoutScreenAsync();
                    }

                    (activity as IViewCheckout)?.UpdateCheckoutScreenAsync();
                }
            });
        }

        /// <summary>
        /// Where to find the CVV, as an app message shown by the CVV hint dialog.
        /// </summary>
        public void CreateCvvHintMessage()
        {
            var message = new Message(I18N.WHERE_IS_CVV_HINT);
            // The hint fragment gets the message's id, and the message keeps the fragment as its
            // frontend view, linking the two both ways.
            var hint = CVVHintFragment.NewInstance(0, message.Id);
            message.FrontendMessage = hint;
            // On the screen until its button is tapped: the queue shows no other message meanwhile.
            Engine.Instance.MessageCenter.IsMessageShowing = true;
            Engine.Instance.MessageCenter.Add(message, false);
            RunOnUiThread(hint.Show);
        }

        public Task<CvvResult> ShowCvvDialog(BankCard bankCard)
        {
            // Completed from the dialog's buttons; the dialog can't be dismissed by back or an
            // outside tap, so the task ends only through OK, with the typed text, or Cancel, with
            // null.
            var result = new TaskCompletionSource<CvvResult>();
            RunOnUiThread(() =>
            {
                var input = new EditText(Context) { Hint = I18N.CREDIT_CARD_CVV };
                new AlertDialog.Builder(Context)
                    .SetTitle(SyveTor.Core.Texts.I18N.ENTER_CVV_FOR_CARD)
                    .SetMessage(bankCard?.CardMask)
                    .SetView(input)
                    .SetCancelable(false)
                    .SetPositiveButton(I18N.OK, (sender, args) => result.TrySetResult(new CvvResult(input.Text)))
                    .SetNegativeButton(I18N.CANCEL, (sender, args) => result.TrySetResult(new CvvResult(null)))
                    .Create()
                    .Show();
            });
            return result.Task;
        }

        public void OpenPaymentWebPage(string url, Method httpMethod)
        {
            // A plain page: no HTML to show and no the3dsLink body to post.
            OpenPaymentWebPageHtml(null, url, null, httpMethod);
        }

        public void OpenPaymentWebPageHtml(string html, string url, The3DsLink the3dsLink, Method httpMethod)
        {
            // Only the link's body is passed on; with a null link and no HTML, a POST sends an
            // empty body.
            Context.StartIntentInRootActivity(activity => PaymentWebFragment.NewInstance(html, url, the3dsLink?.Body, httpMethod).ShowInContainerActivity(activity));
        }

        public void ShowPaymentMethodsScreen(PaymentMethod currentMethod)
        {
            // False opens the payment's method list rather than the profile's saved cards.
            Context.StartIntentInRootActivity(activity => PaymentMethodsFragment.NewInstance(false).ShowInContainerActivity(activity));
        }

        public void OpenNativeCardInput()
        {
            Context.StartIntentInRootActivity(activity => new BankCardInputFragment().ShowInContainerActivity(activity));
        }

        public void CloseNativeCardInput()
        {
            RunOnUiThread(() =>
            {
                // Backs out only while the card form is on screen, so a close after it was already
                // left doesn't pop another screen.
                if (ScreenController.Instance?.CurrentActivity is AppCompatActivity activity && activity.VisibleFragments<BankCardInputFragment>().Any())
                {
                    activity.OnBackPressed();
                }
            });
        }

        public void ShowPaymentMethodsProfile()
        {
            Context.StartIntentInRootActivity(activity => PaymentMethodsFragment.NewInstance(true).ShowInContainerActivity(activity));
        }
    }
}
