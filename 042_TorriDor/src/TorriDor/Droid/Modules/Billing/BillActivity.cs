/*
 * Fills the bill detail screen for the bill whose id arrives in the "ITEM_ID" intent extra, taking
 * every value from BillingModule.Instance. A bill takes one of two layouts. When
 * IsFullDetalizationAvailable is true, the screen shows a usage block: a current total, one
 * inflated row per Detalization part and an optional amount-due section. Otherwise it shows a
 * tariff block with status, tariff name and charge period. The pay button and the description
 * popup are set up last, from the same bill object.
 */
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Texts;
using SyveTor.Core.UI;
using SyveTor.Billing;
using SyveTor.Core.Utilities.Logging;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Screens;
using SyveTor.Billing.Model;

namespace TorriDor.Droid.Modules.Billing
{
    [Activity(Theme = "@style/SyveTorTheme", LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Portrait)]
    public class BillActivity : BaseActivity
    {
        private NavigationButtonsView _navigationButtons;
        public override ApplicationScreenType ScreenType => ApplicationScreenType.BillScreen;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Billing);
            ShowPointsAction = false;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // Both branches below replace this title. In the detalization branch, if no category's
            // Id equals bill.SectionId, FirstOrDefault returns null and the ?. operator makes the
            // title null.
            SupportActionBar.Title = BillingModule.Instance.Header;
            // A missing extra reaches GetBillById as -1. The bill it returns is then read without
            // a null check throughout OnCreate.
            var bill = BillingModule.Instance.GetBillById(Intent.GetIntExtra("ITEM_ID", -1));
            if (bill.IsFullDetalizationAvailable())
            {
                SupportActionBar.Title = BillingModule.Instance.BillCategories.FirstOrDefault(category =>
                    category.Id == bill.SectionId)?.HeaderText;
            }
            else
            {
                SupportActionBar.Title = bill.Name;
            }

            FindViewById<TextView>(Resource.Id.HeaderBill).Text = bill.IsFullDetalizationAvailable() ? I18N.BILL_CURRENT_STATUS_HEADER_DETALIZATION : I18N.BILL_CURRENT_STATUS_HEADER_TARIFF;
            FindViewById<TextView>(Resource.Id.NumberOfBill).Text = bill.BillNumberToShow;
            // Detalization bills show their Name here. Tariff bills show their Description
            // instead, which is why the popup at the end is limited to detalization bills.
            FindViewById<TextView>(Resource.Id.BillType).Text = bill.IsFullDetalizationAvailable() ? bill.Name : bill.Description;
            FindViewById<TextView>(Resource.Id.BillTotal).Text = bill.GetFormattedTotalPaymentPriceVisible();
            // The total is drawn in one colour when NeedToPay is true and in another when it is
            // false. BillListFragment uses the same pair of colours on its cards.
            FindViewById<TextView>(Resource.Id.BillTotal).SetTextColor(bill.NeedToPay() ? Color.Rgb(235, 90, 90) : Color.Rgb(70, 164, 107));



            if (bill.IsFullDetalizationAvailable())
            {
                FindViewById<View>(Resource.Id.TotalUsage).Visibility = ViewStates.Visible;

                // Exactly one of the two blocks is visible: this branch shows TotalUsage and hides
                // BillTariff, and the else branch does the reverse.
                FindViewById<View>(Resource.Id.BillTariff).Visibility = ViewStates.Gone;

                FindViewById<TextView>(Resource.Id.TotalBillDescription).Text = bill.CurrentBillText;
                FindViewById<TextView>(Resource.Id.TotalBill).Text =
                    bill.GetFormattedCurrentBillValue();

                ViewGroup list = FindViewById<ViewGroup>(Resource.Id.CurrentBillParts);
                // Clearing first ensures the container holds only this bill's parts, whatever
                // children it had before.
                list.RemoveAllViews();
                foreach (var part in bill.Detalization)
                {
                    // Inflating with the list as parent but attachToRoot false gives the row the
                    // list's layout params without adding it. It is added exactly once by AddView
                    // below.
                    var billLayout = LayoutInflater.From(this).Inflate(Resource.Layout.BillPart, list, false);

                    (billLayout as ViewGroup).FindViewById<TextView>(Resource.Id.BillDittail).Text = part.BillPartName;
                    (billLayout as ViewGroup).FindViewById<TextView>(Resource.Id.BillDittail_sum).Text =
                            part.GetFormattedBillPartValue();

                    list.AddView(billLayout);
                }
      
                // This branch has no else, so when nothing is due BillNeedToPay keeps the
                // visibility set in the layout.
                if (bill.NeedToPay())
                {
                    FindViewById<View>(Resource.Id.BillNeedToPay).Visibility = ViewStates.Visible;

                    FindViewById<TextView>(Resource.Id.NeedToPayHeader).Text = I18N.NEED_TO_PAY_HEADER;
                    FindViewById<TextView>(Resource.Id.NeedToPaySum).Text = bill.GetFormattedTotalPaymentPrice();
                }
            }
            else
            {
                FindViewById<View>(Resource.Id.TotalUsage).Visibility = ViewStates.Gone;
                FindViewById<View>(Resource.Id.BillTariff).Visibility = ViewStates.Visible;
                FindViewById<TextView>(Resource.Id.BillCurrentStatus).Text = I18N.TARIFF_PAYMENT_HEADER;
                FindViewById<TextView>(Resource.Id.BillStatus).Text = bill.GetTariffStatusString();

                FindViewById<TextView>(Resource.Id.CurrentTariffHeaderTextView).Text = bill.Tariff.CurrentTariffHeader;
                FindViewById<TextView>(Resource.Id.ChargePeriodHeaderTextView).Text = bill.Tariff.ChargePeriodHeader;
                FindViewById<TextView>(Resource.Id.CurrentTariffTextView).Text = bill.Tariff.CurrentTariffName;
                FindViewById<TextView>(Resource.Id.ChargePeriodTextView).Text = bill.Tariff.GetFormattedChargePeriodValue();

            }

            _navigationButtons = FindViewById<NavigationButtonsView>(Resource.Id.DetalizationButtons);
            if (bill.PaymentButtonEnabled)
            {
                // The click lambda captures this bill, so the pay action always refers to the bill
                // the screen was built for.
                _navigationButtons.SetOneLongAccentButton(BillingModule.Instance.PaymentButtonName, (sender, args) =>
             {
                 BillingModule.Instance.OnClickedPayButtonOnBillScreen(bill);
             });
            }
            else
            {
                // Without a payment button the whole navigation bar is hidden rather than left
                // empty.
                _navigationButtons.Visibility = ViewStates.Gone;
            }

            // The description is shown as a popup only for detalization bills, because tariff
            // bills already display it in BillType.
            if (!string.IsNullOrWhiteSpace(bill.Description) && bill.IsFullDetalizationAvailable())
            {
                LpBackend.Instance.Frontend.ShowPopup(bill.Description);


            }

        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The action-bar up arrow enabled in OnCreate closes this activity instead of
                // navigating to a parent.
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

    }
}
