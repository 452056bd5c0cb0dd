/*
 * Drives the digital-ordering screens by pairing module calls (order updates, menu loading,
 * approval requests, process loading, order creation) with the loading indicator, OK messages and
 * frontend screens. The two fast-order flows share one sequence: ensure processes are loaded, pick
 * a process and outlet from the outlet's zone grouping, check that ordering is available, delete
 * created orders, create a fast order, ensure the menu, then either show the menu or add a chosen
 * item and run the precheck. The last-address call-to-action builds a chooser item whose callback
 * recreates an order and keeps a uuid in a controller field for the menu flow.
 */
using SyveTor.Core;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;

using SyveTor.Content.Model;

using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Tasks;

using SyveTor.Images.Model;

using SyveTor.DigitalOrdering.Utils;
using SyveTor.Texts;


using SyveTor.Core.Logger;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.Content;
using SyveTor.Core.Analytics;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingController : BaseModuleController<DigitalOrderingModule, DigitalOrderingModel, IDigitalOrderingFrontend>
    {
        public async Task UpdateProcessesOrdersAndShowIt(DOPaidOrder paidOrder)
        {
            // On Windows Phone the order screen opens only after the orders update finishes; on
            // other platforms it opens at once and the refresh runs under the loading indicator.
            if (Engine.Instance.Platform.PlatformNumber == PlatformType.WindowsPhone)
            {
                this.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                var response = await Module.UpdateOrders();
                this.HideLoadingIndicator();
                Frontend.ShowDoOrderScreen(paidOrder);
                return;
            }

            Frontend.ShowDoOrderScreen(paidOrder);
            ShowLoadingIndicator(I18N.PLEASE_WAIT);
            var res = await Module.UpdateOrders();
            HideLoadingIndicator();
        }

        public async Task UpdateAndShowMenu()
        {
            try
            {
                // The indicator is raised only when the current menu needs a refresh, so a menu
                // that is already loaded opens without an overlay; the finally block hides it
                // either way.
                if (DoMenuModule.Instance.IsNeedToRefreshTheMenu(CurrentOrder.GetMenu()))
                {
                    ShowLoadingIndicator(I18N.LOADING);
                }
                var responseResult = await Module.EnsureMenuAsync();

                if (!responseResult.IsResponseEnsured)
                {
                    // When the module has already shown a connection-problem message, no second
                    // dialog is stacked on top of it.
                    if (!responseResult.IsConnectionProblemMessageWasShown)
                        CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);

                    return;
                }

                // For delivery or catering the analytics outlet is the associated outlet of the
                // order's zone, and an empty string when that zone is not a DODistrict; other
                // order types use the order's OutletId.
                var currentOutletId = Module.CurrentOrder.IsDeliveryOrCatering()
                    ? (Module.CurrentOrder?.CurrentZone as DODistrict)?.AssociatedOutletId.ToString() ?? string.Empty
                    : Module.CurrentOrder?.OutletId.ToString() ?? string.Empty;
                
                LpAnalytics.ViewDoMenu(currentOutletId);

                await PrepareAndShowMenu();
            }
            catch (Exception e)
            {
                LpLogger.LOG_E($"UpdateAndShowMenu {e}");
            }
            finally
            {
                // Runs on every exit, including the early return and an exception, which is only
                // logged above and not rethrown.
                HideLoadingIndicator();
            }
        }

        public async Task OpenApprove(DOPaidOrder order)
        {
            // Connectivity is checked before the indicator is shown, so this early return leaves
            // nothing to hide.
            if (Engine.Instance.Platform.NoInternetConnection)
            {
                CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
                return;
            }

            ShowLoadingIndicator(I18N.LOADING);
            var approveResult = await Module.RequestApproveCall(order);

            if (!approveResult.Accepted)
            {
                // The message returned with the approval result is shown when present; otherwise
                // the generic unavailable text is used.
                CreateOkMessage(approveResult.Message ?? I18N.SORRY_FUNCTION_UNVAILABLE);
            }

            HideLoadingIndicator();
        }

        /// <summary>
        /// Returns true only once a fast order for the table exists and the menu is shown; each
        /// false path first logs or shows a message.
        /// </summary>
        private async Task<bool> CreateOrderAtTheTableAsync(string tableNumber, int outletId)
        {
            ShowLoadingIndicator(I18N.LOADING);
            try
            {
                var responseResult = await Module.EnsureLoadProcesses();

                if (!responseResult.IsResponseEnsured)
                {
                    if (!responseResult.IsConnectionProblemMessageWasShown)
                        CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);

                    return false;
                }

                var grouped = Module.GetGroupedZoneByProcess(outletId);
                var enumerator = grouped.GetEnumerator();

                DOProcess readyForOrderProcess = null;
                DOOutlet readyForOrderOutlet = null;

                // MoveNext runs before the null test, so the loop stops at the first grouping
                // whose first zone is a DOOutlet. For groups P1:[district] and P2:[outlet A], it
                // ends with P2 and A. If no grouping has one, the outlet stays null and the check
                // below fails.
                while (enumerator.MoveNext() && readyForOrderOutlet == null)
                {
                    var grouping = enumerator.Current;

                    readyForOrderProcess = grouping.Key;
                    readyForOrderOutlet = grouping.FirstOrDefault() as DOOutlet;
                }

                if (readyForOrderOutlet == null || readyForOrderProcess == null)
                {
                    LpLogger.LOG_W($"Fast ordering: Not available outlet {readyForOrderOutlet} or process {readyForOrderProcess}");
                    CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);
                    return false;
                }

                // Availability is checked only for the chosen outlet, so an unavailable outlet
                // ends the flow with its own message rather than trying the next grouping.
                if (!readyForOrderOutlet.IsOrderingAvailable(out var message))
                {
                    LpLogger.LOG_W($"Fast ordering to outlet {readyForOrderOutlet} is not available");
                    CreateOkMessage(message);
                    return false;
                }

                // Existing created orders are removed first, so the new fast order bound to
                // tableNumber is the only created one.
                Module.DeleteAllCreatedOrders();
                var orderCreated = Module.CreateOrder(readyForOrderProcess, outletId, out var orderWasNotCreatedMessage, OrderType.FastOrder, tableNumber: tableNumber);

                if (!orderCreated)
                {
                    LpLogger.LOG_W($"Fast ordering couldn't create order");
                    CreateOkMessage(orderWasNotCreatedMessage);
                    return false;
                }

                var menuResponseResult = await Module.EnsureMenuAsync();

                if (!menuResponseResult.IsResponseEnsured)
                {
                    if (!menuResponseResult.IsConnectionProblemMessageWasShown)
                        CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);

                    return false;
                }

                await PrepareAndShowMenu();
                return true;
            }
            finally
            {
                HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Same sequence as the table flow, but it targets a menu position by uuid and ends by
        /// adding that item to the cart.
        /// </summary>
        private async Task<bool> CreateOrderWithFastOrderTypeAsync(string uuid, int outletId)
        {
            LpLogger.LOG_I("CreateOrderWithFastOrderType - started");
            ShowLoadingIndicator(I18N.LOADING);
            try
            {
                var responseResult = await Module.EnsureLoadProcesses();

                if (!responseResult.IsResponseEnsured)
                {
                    if (!responseResult.IsConnectionProblemMessageWasShown)
                        CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);

                    return false;
                }

                var grouped = Module.GetGroupedZoneByProcess(outletId);

                DOProcess readyForOrderProcess = null;
                DOOutlet readyForOrderOutlet = null;

                // The loop prefers the first grouping whose outlet reports ordering available. If
                // none does, the variables keep the last grouping, and the check below shows that
                // outlet's message.
                foreach (var grouping in grouped)
                {
                    readyForOrderProcess = grouping.Key;
                    readyForOrderOutlet = grouping.FirstOrDefault() as DOOutlet;

                    if (readyForOrderOutlet != null && readyForOrderOutlet.IsOrderingAvailable())
                        break;
                }

                if (readyForOrderOutlet == null || readyForOrderProcess == null)
                {
                    LpLogger.LOG_W($"Fast ordering: Not available outlet {readyForOrderOutlet} or process {readyForOrderProcess}");
                    CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);
                    return false;
                }

                if (!readyForOrderOutlet.IsOrderingAvailable(out var message))
                {
                    LpLogger.LOG_W($"Fast ordering to outlet {readyForOrderOutlet} is not available");
                    CreateOkMessage(message);
                    return false;
                }

                Module.DeleteAllCreatedOrders();
                var orderCreated = Module.CreateOrder(readyForOrderProcess, outletId, out var orderWasNotCreatedMessage, OrderType.FastOrder);

                if (!orderCreated)
                {
                    LpLogger.LOG_W($"Fast ordering couldn't create order");
                    CreateOkMessage(orderWasNotCreatedMessage);
                    return false;
                }

                var menuResponseResult = await Module.EnsureMenuAsync();

                if (!menuResponseResult.IsResponseEnsured)
                {
                    if (!menuResponseResult.IsConnectionProblemMessageWasShown)
                        CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);

                    return false;
                }

                // The uuid is looked up in the menu of the order created above, which is why the
                // menu must be ensured first.
                var targetMenuItem = CurrentOrder.GetMenu().GetMenuItem(uuid);
                if (targetMenuItem == null)
                {
                    LpLogger.LOG_W($"Fast ordering - position {uuid} isn't available in menu");
                    CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);
                    return false;
                }

                var targetCartItem = new CartMenuItem(targetMenuItem);
                var tryAddResult = await CurrentOrder.Cart.TryAdd(targetCartItem);

                // When TryAdd does not succeed, the uuid is kept in _ctaPositionUuidForGettingInDO
                // before the menu is shown, and the method still returns true because the order
                // and menu exist.
                if (!tryAddResult.IsSuccess)
                {
                    _ctaPositionUuidForGettingInDO = uuid;
                    await PrepareAndShowMenu();
                    return true;
                }

                // Only a successful TryAdd leads to AddCartEntity, and the method's final result
                // then comes from TryPrecheck.
                CurrentOrder.Cart.AddCartEntity(targetCartItem);
                return await TryPrecheck();
            }
            finally
            {
                HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Returns null when LastPaidOrder is null or no paid order can be repeated with the given
        /// processes. Otherwise it returns an item for the first repeatable order, labelled as a
        /// delivery or a pickup address by the order type.
        /// </summary>
        public ChooserActionItem GetLastAddressCta(List<DOProcess> processes, CallToActionType callToActionType)
        {
            return LastPaidOrder?
                .Where(order => IsOrderAvailableToRepeat(order, processes))
                .Select(order => new ChooserActionItem(order.IsDeliveryOrCatering() ? I18N.CTA_LAST_DELIVERY_ADDRESS : I18N.CTA_LAST_PICKUP_ADDRESS,
                    order.GetProcessesDialogName(), order.Type, async uuid =>
                    {
                        // When the order with the same address cannot be created, the callback
                        // stops and stores no uuid.
                        if (!await CreateNewOrderWithSameAddress(order))
                        {
                            return;
                        }

                        // The uuid goes to the item field or the category field by call-to-action
                        // type; any other type stores nothing.
                        switch (callToActionType)
                        {
                            case CallToActionType.Item:
                                _ctaPositionUuidForGettingInDO = uuid;
                                break;
                            case CallToActionType.Category:
                                _ctaMenuCategoryUuid = uuid;
                                break;
                        }
                    })).FirstOrDefault();
        }
    }
}
