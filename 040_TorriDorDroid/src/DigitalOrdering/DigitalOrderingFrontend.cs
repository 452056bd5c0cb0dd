/*
 * Turns the ordering core's requests into Android screens and dialogs. Screens are fragments
 * handed to the root activity through ShowScreen, the cart opens its own activity, and every
 * choice message goes through ShowChoices, one dialog row per (text, action) pair. Several
 * requests share one screen: both status screens open the orders history, both checkout requests
 * open one checkout, and a bottom-sheet chooser shows as the ordinary chooser dialog. Actions
 * picked in a dialog call back into the module's controller, which then asks for the next screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Loyalty.Model;
using SyveTor.Messages.ChooserMessages;
using SyveTor.Partner;
using SyveTor.Texts;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Screens.DigitalOrdering;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// The ordering screens and messages the core asks for: the screens show in the root
    /// activity, the cart is an activity of its own, the choices are lists in a dialog.
    /// </summary>
    public class DigitalOrderingFrontend : AppFrontend, IDigitalOrderingFrontend
    {
        /// <summary>
        /// Read from the module on every access rather than cached, so it always reflects the
        /// module's current controller.
        /// </summary>
        private static DigitalOrderingController Controller => DigitalOrderingModule.Instance.Controller;

        private void ShowScreen(Fragment fragment)
        {
            // The fragment is built by the caller, but it is shown only once the root activity is
            // reached and passes itself to the callback.
            Context.StartIntentInRootActivity(activity => fragment.ShowInContainerActivity(activity));
        }

        /// <summary>
        /// A dialog of choices; a tap runs its action off the UI thread.
        /// </summary>
        private void ShowChoices(string title, IList<(string Text, System.Action Action)> choices)
        {
            // The dialog is built on the UI thread. Row labels are projected from the list in its
            // own order, so args.Which indexes straight back into choices: with three choices, a
            // tap on the second row runs choices[1].Action. Cancel closes the dialog and runs
            // nothing.
            RunOnUiThread(() => new AlertDialog.Builder(Context)
                .SetTitle(title)
                .SetItems(choices.Select(choice => choice.Text).ToArray(), (sender, args) => Task.Run(choices[args.Which].Action))
                .SetNegativeButton(I18N.CANCEL, (sender, args) => { })
                .Create()
                .Show());
        }

        public void ShowAvailabilityInfoHint(AvailabilityInfo info)
        {
            // The toast reads as the label, a space, then the start and end times in the current
            // time format, joined by " - ".
            ShowToast(I18N.UNAVAILABLE_TIME_FOR_ITEM + " " + LpDateTime.TimeToStringCurrentFormat(info.From) + " - " + LpDateTime.TimeToStringCurrentFormat(info.To));
        }

        public void ShowDigitalOrderingMenuScreen(string categoryId = "")
        {
            ShowScreen(DoMenuFragment.NewInstance(categoryId));
        }

        public void ShowDoCategoryScreen(Category category)
        {
            ShowScreen(DoMenuFragment.NewInstance(category.Id));
        }

        /// <summary>
        /// An upsell item with nothing to choose goes straight into the cart; any other item shows
        /// its screen.
        /// </summary>
        public void ShowDoMenuItemScreen(string positionId, bool isUpsellItem = false, bool isChangeItemFlow = false)
        {
            // The item is null when there is no current order or the menu has no item with this
            // id.
            var menuItem = DigitalOrderingModule.Instance.CurrentOrder?.GetMenu().GetMenuItem(positionId);
            if (!isUpsellItem || menuItem == null || menuItem.GroupModifiers.Any())
            {
                ShowScreen(DoMenuItemFragment.NewInstance(positionId));
                return;
            }

            // This happens only for an upsell item that was found and has no group modifiers. It
            // goes to the cart as a fresh CartMenuItem in the background, and no screen opens.
            Task.Run(() => DoMenuItemFragment.AddToCart(new CartMenuItem(menuItem)));
        }

        public void ShowDoCartScreen()
        {
            // The activity starts on the UI thread, because the core may call this from any
            // thread.
            RunOnUiThread(() => Context.StartActivity(new Intent(Context, typeof(DigitalOrderingCartActivity))));
        }

        public void ShowStatusScreen(CommonAction commonAction)
        {
            ShowOrdersHistoryScreen();
        }

        public void ShowSubscriptionStatusScreen(CommonAction commonAction)
        {
            ShowOrdersHistoryScreen();
        }

        public void ShowDoOrderScreen(DOPaidOrder doPaidOrder)
        {
            // Only the paid order's id reaches the status screen, through the bundle that
            // InitBundle builds.
            ShowScreen(ApprovableOrderStatusFragment.NewInstance(ApprovableOrderStatusFragment.InitBundle(doPaidOrder.OrderId)));
        }

        /// <summary>
        /// The processes the guest can order with; the chosen one's map follows.
        /// </summary>
        public void ShowDoSelectProcessMessage()
        {
            var processes = DigitalOrderingModule.Instance.GetAvailableProcesses();
            ShowChoices(DigitalOrderingTexts.DO_PROCESS_CHOOSE_MESSAGE_TITLE, processes
                .Select(process => (process.Title, (System.Action) (async () =>
                {
                    // Outlets are refreshed before the map opens, so the map is built from the
                    // process's current outlets.
                    await process.UpdateOutlets();
                    Controller.ShowDoMapScreen(process, false);
                })))
                .ToList());
        }

        /// <summary>
        /// An offer's order button: the last address, or a process to order the item or category
        /// with.
        /// </summary>
        public void ShowCallToActionMessage(string uuid, CallToActionType callToActionType)
        {
            var processes = DigitalOrderingModule.Instance.GetAvailableProcesses();
            var choices = new List<(string Text, System.Action Action)>();
            // Null when there is no earlier address for these processes and this call-to-action
            // type.
            var lastAddress = Controller.GetLastAddressCta(processes, callToActionType);
            if (lastAddress != null)
            {
                // Address row: runs its action with the offer's uuid, then, only after that
                // finishes, refreshes and shows the menu.
                choices.Add((lastAddress.Title + " " + lastAddress.Subtitle, async () =>
                {
                    await lastAddress.Action(uuid);
                    await Controller.UpdateAndShowMenu();
                }));
            }

            // One row per process, each passing a one-element id list. With an earlier address and
            // two processes the dialog has three rows, the address on top.
            choices.AddRange(processes.Select(process => (process.Title, (System.Action) (() =>
                Controller.CallToActionContinueToCreateOrder(uuid, callToActionType, new List<int> { process.Id })))));
            ShowChoices(DigitalOrderingTexts.DO_PROCESS_CHOOSE_MESSAGE_TITLE, choices);
        }

        public void ShowOrdersHistoryScreen()
        {
            ShowScreen(new DoOrdersHistoryFragment());
        }

        /// <summary>
        /// Delivery: the guest gives the address to deliver to.
        /// </summary>
        public void ShowDoDeliveryMapScreen(DOProcess process)
        {
            ShowScreen(DoDeliveryAddressFragment.NewInstance(process.Id));
        }

        public void ShowDoPickupMapScreen(DOProcess process, bool isReturnBack)
        {
            ShowScreen(DoPickupOutletsFragment.NewInstance(process.Id));
        }

        public void ShowChooserMessage(ChooserMessage message)
        {
            // Each chooser button becomes a row in the button order, and its action runs unchanged
            // when tapped.
            ShowChoices(message.Text, message.Buttons.Select(button => (button.Text, button.Action)).ToList());
        }

        public void ShowChooserBottomSheetMessage(ChooserMessage message)
        {
            // No bottom sheet here: the same dialog as ShowChooserMessage is used.
            ShowChooserMessage(message);
        }

        public void ShowCheckoutScreen()
        {
            ShowScreen(new DoCheckoutFragment());
        }

        public void ShowSubscriptionCheckoutScreen()
        {
            ShowCheckoutScreen();
        }

        public void ShowAddressApartmentError(string errorText)
        {
            // The error reaches the screen only when the current context is a BaseActivity;
            // otherwise nothing is shown.
            RunOnUiThread(() => (Context as BaseActivity)?.OnEditTextError(errorText));
        }

        public void ShowScanQrCodeScreen() => ShowScreen(new ScanQrCodeFragment());

        /// <summary>
        /// This app has no menu search screen, so the request goes to NotInApp with this method's
        /// name.
        /// </summary>
        public void ShowDoMenuSearchScreen() => NotInApp(nameof(ShowDoMenuSearchScreen));

        /// <summary>
        /// Several brands deliver to the place: the guest picks one by its restaurant, whose
        /// district's order and menu follow.
        /// </summary>
        public void ShowDoMultibrandScreen(Place place)
        {
            ShowChoices(I18N.DO_CHOOSE_RESTAURANT, DigitalOrderingModule.Instance.MultibrandDistricts
                .Select(district => (district.AssociatedOutlet?.Name, (System.Action) (async () =>
                    await DigitalOrderingModule.Instance.CreateMultibrandOrder(district))))
                .ToList());
        }

        /// <summary>
        /// Ordering again to an address of a former order, or a new order.
        /// </summary>
        public void ShowQuicklyOrderToLastAddressMessage(IList<ChooserActionItem> chooserActionItems)
        {
            // Each former address becomes a row whose action is called with a null argument.
            var choices = chooserActionItems
                .Select(item => (item.Title + " " + item.Subtitle, (System.Action) (() => item.Action(null))))
                .ToList();
            // The new-address row always comes last, after every former address.
            choices.Add((I18N.ORDER_TO_A_NEW_ADDRESS_LABEL, async () => await Controller.TryToShowSelectProcessScreen(true)));
            ShowChoices(DigitalOrderingTexts.DO_PROCESS_CHOOSE_MESSAGE_TITLE, choices);
        }

        /// <summary>
        /// A present to get in an order, or to show at the counter.
        /// </summary>
        public void ShowPresentRedeemSelectionMessage(Present present)
        {
            // Always exactly two rows: getting the present in the order (through the controller)
            // comes first, and redeeming it now comes second.
            ShowChoices(present.PreviewText, new List<(string Text, System.Action Action)>
            {
                (I18N.DO_REDEEM_PRESEN_IN_ORDER_HEADER, () => Controller.OnClickedToGetInOrderButton(present)),
                (I18N.DO_REDEEM_PRESEN_NOW_HEADER, () => present.OnClicked())
            });
        }

        public void ShowRootMenu(string categoryId)
        {
            // The root menu requests forward to the plain menu and category screens; a call
            // without an id uses the empty default category id.
            ShowDigitalOrderingMenuScreen(categoryId);
        }

        public void ShowRootMenu()
        {
            ShowDigitalOrderingMenuScreen();
        }

        public void ShowRootCategory(Category category)
        {
            ShowDoCategoryScreen(category);
        }
    }
}
