/*
 * Lists the outlets of one pick-up process that the guest can order from. An outlet gets a row
 * only when it is flagged available, has an outlet record and is not hidden on the map. A tap asks
 * the module, off the UI thread, to create the order for that process and outlet; on success it
 * refreshes and shows the menu.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.DigitalOrdering;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// The pick-up process's outlets that take orders; the chosen one makes the order, and its
    /// menu shows.
    /// </summary>
    public class DoPickupOutletsFragment : RootScreenFragment
    {
        private const string ProcessIdKey = "PROCESS_ID";

        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DoPickupMapScreen;

        public static DoPickupOutletsFragment NewInstance(int processId)
        {
            var arguments = new Bundle();
            arguments.PutInt(ProcessIdKey, processId);
            return new DoPickupOutletsFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            var module = DigitalOrderingModule.Instance;
            // With no process for the id the screen stays empty, without even its title.
            var process = module.Processes.FirstOrDefault(p => p.Id == Arguments.GetInt(ProcessIdKey));
            if (process == null)
            {
                return;
            }

            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.DO_CHOOSE_RESTAURANT;
            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            foreach (var outlet in process.Outlets.Where(o => o.IsAvailable && o.Outlet != null && !o.Outlet.IsHiddenOnMap))
            {
                var row = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
                row.Text = outlet.Name;
                // Copied into a local so the tap handler uses this outlet's id.
                var outletId = outlet.Id;
                row.Click += (sender, args) => Task.Run(async () =>
                {
                    // When the module refuses without a reason text, a generic no-process message
                    // is shown instead.
                    if (!module.CreateOrder(process, outletId, out var reason))
                    {
                        module.Controller.CreateOkMessage(string.IsNullOrWhiteSpace(reason) ? I18N.DO_NO_PROCESSES_FOR_ORDER : reason);
                        return;
                    }

                    // The menu is shown only after an order has been created.
                    await module.Controller.UpdateAndShowMenu();
                });
                list.AddView(row);
            }
        }
    }
}
