/*
 * Renders the current digital order as a flat list of text rows that are rebuilt from scratch
 * whenever anything changes. ShowOrder reads DigitalOrderingModule's current order and adds rows
 * through AddRow. A clickable row runs its action and then calls ShowOrder again, so the list
 * reflects whatever the action changed on the order. Date and time rows change the order's time
 * through SetTime, and payment rows pass the order to the controller on a pool thread. Text-field
 * errors from the controller reach the apartment field through ShowTextFieldError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Payment;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// The checkout: the order's sums (subtotal, tax, tip, total), its time with the dates and
    /// times to choose from, the tips, and a button per payment method the outlet takes, which
    /// hands the order to the payment module.
    /// </summary>
    public class DoCheckoutFragment : RootScreenFragment, IViewCheckout
    {
        /// <summary>
        /// This caps both the times built for each working interval and the total number of time
        /// rows.
        /// </summary>
        private const int TimeChoices = 4;
        private ViewGroup _list;
        private string _apartmentError;
        private EditText _apartment;

        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DoCheckoutScreen;

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.CHECKOUT;
            _list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            ShowOrder();
        }

        public Task UpdateCheckoutScreenAsync()
        {
            // The module may call this from any thread, so the list is rebuilt on the UI thread
            // and the returned task is already complete.
            Activity?.RunOnUiThread(ShowOrder);
            return Task.CompletedTask;
        }

        private void ShowOrder()
        {
            var order = DigitalOrderingModule.Instance.CurrentOrder;
            // This also covers a call that arrives before SetupView has found the list.
            if (order == null || _list == null)
            {
                return;
            }

            // Every row is dropped and built again, including the apartment field, which is why
            // its error is kept in a field.
            _list.RemoveAllViews();
            AddRow(I18N.DO_SUBTOTAL + ": " + Formatter.FormatAmount(order.GetSubtotal()));
            if (order.GetTax() > 0 && !order.GetMenu().MetaData.MetaDataSettings.TaxIncludedInPrice)
            {
                AddRow(I18N.DO_TAX + ": " + Formatter.FormatAmount(order.GetTax()));
            }

            if (order.IsDeliveryOrCatering())
            {
                AddRow(I18N.DO_DELIVERY_FEE + ": " + Formatter.FormatAmount(order.GetDeliveryFee()));
                AddRow(I18N.ADDRESS + ": " + order.Address);
                if (!PartnerModule.Instance.IsHideApartmentField())
                {
                    AddApartmentField(order);
                }
            }

            var zone = order.CurrentZone;
            foreach (var tip in zone.Tips ?? new List<decimal>())
            {
                // The selected tip is marked with a leading "* ", because the rows are plain text.
                var mark = tip == order.SelectedTipPercent ? "* " : "";
                AddRow(mark + I18N.DO_TIP + " " + tip + "%: " + Formatter.FormatAmount(order.GetTip(tip)), () =>
                {
                    // The payment carries the total shown with the tip.
                    order.SelectedTipPercent = tip;
                    PaymentModule.Instance.OnEnterTotal(order.GetTotal(tip));
                });
            }

            AddRow(I18N.DO_TOTAL + ": " + Formatter.FormatAmount(order.GetTotal(order.SelectedTipPercent)));
            AddRow(I18N.ORDER_TIME + ": " + order.GetTimeFormattedForTimePicker());
            if (order.IsDateTimeSelectionAvailable())
            {
                foreach (var date in order.GetDateControlValues())
                {
                    AddRow(date.Key, () => SetTime(order, date.Value.Date, zone.GetMin(date.Value.Date)));
                }

                // Times are built for the order's current date, so after a date row is tapped the
                // rebuilt list shows that date's times.
                foreach (var time in GetTimes(zone, order.OrderDate.Date))
                {
                    AddRow(LpDateTime.TimeToStringCurrentFormat(time), () => SetTime(order, order.OrderDate.Date, time));
                }
            }

            foreach (var method in order.CurrentZone.PaymentTypes)
            {
                // Tapping a payment row starts the request on a pool thread, and the list is
                // rebuilt before the request finishes.
                AddRow(method == PaymentMethodType.CASH_OFFLINE ? I18N.DO_PAY_CASH : I18N.PAY + " (" + PaymentMethodsFragment.Name(method) + ")", () => Task.Run(async () =>
                {
                    // A card added for this payment stays chosen: the next tap pays with it.
                    var current = PaymentModule.Instance.PaymentIntent?.PaymentMethod;
                    PaymentModule.Instance.SetPaymentMethod(current?.PaymentMethodType == method ? current : new PaymentMethod(method));
                    await DigitalOrderingModule.Instance.Controller.HandlePaymentRequestForMakeOrder(false, null);
                }));
            }
        }

        /// <summary>
        /// The next times of the date the outlet works, a picker interval apart.
        /// </summary>
        private static IEnumerable<TimeSpan> GetTimes(BaseDOZone zone, DateTime date)
        {
            // With an interval of 0 or less the step is 15 minutes. For example, with a step of 15
            // and intervals 10:00–10:40 and 12:00–13:00, the first interval gives 10:00, 10:15 and
            // 10:30 (10:45 is past its end), the second adds 12:00, and Take stops at four.
            var step = TimeSpan.FromMinutes(zone.TimePickerInterval > 0 ? zone.TimePickerInterval : 15);
            return zone.GetWorkingIntervals(date)
                .SelectMany(interval => Enumerable.Range(0, TimeChoices).Select(i => interval.StartTime + TimeSpan.FromTicks(step.Ticks * i))
                    .Where(time => time <= interval.EndTime))
                .Take(TimeChoices);
        }

        private void SetTime(DOOrder order, DateTime date, TimeSpan time)
        {
            // A failed change that gives no reason is dropped without a popup.
            if (!order.SetDateTimeWithErrorReason(date, time, out var reason) && !string.IsNullOrEmpty(reason))
            {
                DigitalOrderingModule.Instance.Controller.ShowPopup(reason);
            }
        }

        /// <summary>
        /// The apartment of the delivery address; its error stays until it is typed again.
        /// </summary>
        private void AddApartmentField(DOOrder order)
        {
            var field = LayoutInflater.Inflate(Resource.Layout.form_string_field, _list, false);
            field.FindViewById<TextView>(Resource.Id.field_title).Text = I18N.DO_ADDRESS_DETAILS;
            _apartment = field.FindViewById<EditText>(Resource.Id.field_input);
            // Text and error are set before the handler is attached, so restoring the saved text
            // doesn't clear the restored error.
            _apartment.Text = order.Address2;
            _apartment.Error = _apartmentError;
            _apartment.TextChanged += (sender, args) =>
            {
                order.Address2 = _apartment.Text;
                _apartmentError = null;
                _apartment.Error = null;
            };
            _list.AddView(field);
        }

        public override bool ShowTextFieldError(string errorText)
        {
            // When no apartment field has been built, this returns false, and the activity shows
            // the error as a toast instead.
            if (_apartment == null)
            {
                return false;
            }

            _apartmentError = errorText;
            _apartment.Error = errorText;
            return true;
        }

        private void AddRow(string text, Action onClick = null)
        {
            var row = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, _list, false);
            row.Text = text;
            if (onClick != null)
            {
                row.Click += (sender, args) =>
                {
                    onClick();
                    // The handler runs first, so the rebuilt rows show the order as the handler
                    // left it.
                    ShowOrder();
                };
            }

            _list.AddView(row);
        }
    }
}
