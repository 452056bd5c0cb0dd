/*
 * Lists every order of the module as one row, sorted from the highest OrderId to the lowest, and
 * opens the order's status screen on a tap.
 */
using System.Linq;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.DigitalOrdering;
using SyveTor.Partner.Utils;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// The guest's orders, the latest first: date, status and total; a tap shows the order.
    /// </summary>
    public class DoOrdersHistoryFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DOOrderScreen;

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.MY_RECENT_ORDERS;
            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            // Orders are sorted by OrderId, not by their date.
            foreach (var order in DigitalOrderingModule.Instance.Orders.OrderByDescending(o => o.OrderId))
            {
                var row = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
                // The row shows only the day and month, then the status and the total; the year is
                // left out.
                row.Text = order.Date.ToString("dd.MM") + "  " + order.StatusString + "  " + Formatter.FormatAmount(order.Total);
                row.Click += (sender, args) => DigitalOrderingModule.Instance.Controller.ShowStatusScreen(order);
                list.AddView(row);
            }
        }
    }
}
