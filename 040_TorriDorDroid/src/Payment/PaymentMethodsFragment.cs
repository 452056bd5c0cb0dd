/*
 * Lists payment choices as inflated text rows in one container, in one of two modes held in the
 * fragment's arguments under a boolean key. In profile mode it lists the saved bank cards, or a
 * header row with no click when there are none. A card tap asks through a two-button message
 * whether to delete it, then redraws the list on the UI thread after the controller finishes.
 * Otherwise it walks the payment object's available method types, expanding the bank card type
 * into one row per saved card plus a new-card row. Choosing a row tells the controller and goes
 * back, and for a donation also starts paying.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Donation.Model;
using SyveTor.Messages;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Donation;

namespace TorriDor.Droid.Payment
{
    /// <summary>
    /// The payment's methods (a tap selects one and goes back), or, from the profile, the saved
    /// bank cards (a tap offers to delete the card).
    /// </summary>
    public class PaymentMethodsFragment : RootScreenFragment
    {
        private const string ProfileKey = "PROFILE";
        private ViewGroup _list;

        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.BankCardsListScreen;

        /// <summary>
        /// No arguments, as with a fragment created without NewInstance, means the payment's list.
        /// </summary>
        private bool IsProfile => Arguments?.GetBoolean(ProfileKey) ?? false;

        public static PaymentMethodsFragment NewInstance(bool profile)
        {
            var arguments = new Bundle();
            arguments.PutBoolean(ProfileKey, profile);
            return new PaymentMethodsFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = IsProfile ? I18N.CARDS_AND_PAYMENT_METHODS : I18N.SELECT_PAYMENT_METHOD;
            _list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            ShowMethods();
        }

        private void ShowMethods()
        {
            // Cleared first because ShowMethods runs again after each deletion.
            _list.RemoveAllViews();
            var cards = PaymentModule.Instance.Model.BankCards;
            if (IsProfile)
            {
                if (cards.Count == 0)
                {
                    AddItem(I18N.EMPTY_CARDS_SCREEN_HEADER, null);
                }

                foreach (var card in cards.ToList())
                {
                    AddItem(card.CardMask, () => MessagesModule.Instance.CreateTwoButtonsMessage(SyveTor.Core.Texts.I18N.DELETE_THIS_BANK_CARD, I18N.YES, I18N.NO,
                        () => Task.Run(async () =>
                        {
                            await PaymentModule.Instance.Controller.OnClickedDeleteBankCard(card);
                            // Activity is null once the fragment has left its activity; the list
                            // is then not redrawn.
                            Activity?.RunOnUiThread(ShowMethods);
                        })));
                }

                return;
            }

            foreach (var type in PaymentModule.Instance.PaymentIntent.PaymentObject.GetAvailablePaymentMethods())
            {
                if (type == PaymentMethodType.BANK_CARD)
                {
                    foreach (var card in cards)
                    {
                        // CardId picks the saved card; the new-card row below leaves it unset.
                        Select(card.CardMask, new PaymentMethod(type) { CardId = card.BankCardId });
                    }

                    Select(I18N.PAY_WITH_NEW_CARD, new PaymentMethod(type));
                    continue;
                }

                Select(Name(type), new PaymentMethod(type));
            }
        }

        internal static string Name(PaymentMethodType type)
        {
            switch (type)
            {
                case PaymentMethodType.CASH_OFFLINE:
                    return I18N.PAYMENT_CACHE_COURIER;
                case PaymentMethodType.BANK_CARD_OFFLINE:
                    return I18N.PAYMENT_BANK_CARD_COURIER;
                case PaymentMethodType.ANDROID_PAY:
                    return I18N.PAYMENT_ANDROID_PAY;
                case PaymentMethodType.APPLE_PAY:
                    return I18N.PAYMENT_APPLE_PAY;
                default:
                    // Any type not listed here, bank card included, gets the generic card payment
                    // name.
                    return I18N.CARD_PAYMENT;
            }
        }

        private void Select(string text, PaymentMethod method)
        {
            AddItem(text, () =>
            {
                PaymentModule.Instance.Controller.OnSelectPaymentMethod(method);
                Activity?.OnBackPressed();
                // A donation has no checkout screen to go back to: the choice pays it.
                if (PaymentModule.Instance.PaymentIntent.PaymentObject is DonationPaymentObject)
                {
                    Task.Run(DonationFrontend.Pay);
                }
            });
        }

        private void AddItem(string text, System.Action click)
        {
            // Inflated with the container as parent for its layout params but not attached;
            // AddView below attaches it.
            var item = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, _list, false);
            item.Text = text;
            // A null action leaves the row without a click handler, as for the empty-cards header.
            if (click != null)
            {
                item.Click += (sender, args) => click();
            }

            _list.AddView(item);
        }
    }
}
