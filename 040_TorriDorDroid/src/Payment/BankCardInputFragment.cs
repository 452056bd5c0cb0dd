/*
 * Builds the in-app bank card form on the fragment's layout, labelling the number, expiry and CVV
 * fields and the save button from I18N. Tapping save clears earlier field errors and runs
 * PaymentUtils validation, which reports each error with its type through a callback. Only when
 * that validation returns true are the three texts passed to the payment controller on a
 * background task. The CVV hint label opens the controller's hint.
 */
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using SyveTor.Payment.Utils;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Payment
{
    /// <summary>
    /// The app's own bank card form: number, expiry date and CVV. A wrong entry shows its
    /// error on its field and nothing is sent; a right one goes to the gate.
    /// </summary>
    public class BankCardInputFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.bank_card_input_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.Default;

        protected override void SetupView(View view)
        {
            var number = view.FindViewById<EditText>(Resource.Id.card_number);
            var date = view.FindViewById<EditText>(Resource.Id.card_date);
            var cvv = view.FindViewById<EditText>(Resource.Id.card_cvv);
            number.Hint = I18N.CREDIT_CARD_NUMBER;
            date.Hint = I18N.CREDIT_CARD_DATE;
            cvv.Hint = I18N.CREDIT_CARD_CVV;
            var cvvAbout = view.FindViewById<TextView>(Resource.Id.cvv_about);
            cvvAbout.Text = I18N.WHERE_IS_CVV_HINT;
            cvvAbout.Click += (sender, args) => PaymentModule.Instance.Controller.ShowCVVHint();
            var save = view.FindViewById<Button>(Resource.Id.card_save_button);
            save.Text = I18N.SAVE_AND_SELECT_CARD;
            save.Click += (sender, args) =>
            {
                // Cleared first so a field fixed since the last tap loses its old error; the
                // callback below sets only the fields still wrong.
                number.Error = date.Error = cvv.Error = null;
                var valid = PaymentUtils.ValidateCardInputInformation(number.Text, date.Text, cvv.Text, (error, type) =>
                {
                    // Pan errors go to the number field, date errors to the date field, and any
                    // other type to the CVV field.
                    var field = type == InputBankCardErrorType.BankCardPanError ? number : type == InputBankCardErrorType.BankCardDateError ? date : cvv;
                    field.Error = error;
                });
                if (valid)
                {
                    Task.Run(() => PaymentModule.Instance.Controller.OnCardInput(number.Text, date.Text, cvv.Text));
                }
            };
        }
    }
}
