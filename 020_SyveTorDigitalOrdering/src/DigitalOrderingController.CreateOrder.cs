/*
 * Starts digital orders from three entry points: a scanned table number for eat-in, a repeat of a
 * paid order at the same address, and a chosen process type and place. The first two show a
 * loading indicator and hide it in finally on every return or exception. They also await the
 * module's process loading and, on failure, show an OK message only if no connection-problem
 * message was already shown. After the module creates an order, control moves to the menu or, for
 * multi-district delivery, to the multibrand screen.
 */
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Languages;
using SyveTor.User;
using SyveTor.Messages;
using SyveTor.Texts;
using SyveTor.View;
using SyveTor.Payment;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using Random = System.Random;
using SyveTor.Loyalty;

namespace SyveTor.DigitalOrdering
{
    partial class DigitalOrderingController
    {
        /// <summary>
        /// Returns true only when an eat-in outlet is open, the order is created and the menu is
        /// loaded and shown; every other path shows a message or relies on an already shown
        /// connection message and returns false.
        /// </summary>
        public async Task<bool> CreateOrderWithTableNumber(int outletId, string tableNumber)
        {
            LpLogger.LOG_I("CreateOrderWithTableNumber - started");
            ShowLoadingIndicator(I18N.LOADING, 1.0f);
            try
            {
                // The connection flag on the result prevents a second popup when the loader
                // already reported a network problem.
                var loadResult = await Module.EnsureLoadProcesses();
                if (!loadResult.IsResponseEnsured)
                {
                    if (!loadResult.IsConnectionProblemMessageWasShown)
                    {
                        CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);
                    }
                    return false;
                }
                
                DOProcess process = null;
                DOOutlet outlet = null;
                // Takes the first eat-in group whose first outlet is open for ordering. If none is
                // open, process or outlet is left null, so the check below stops the order.
                foreach (var processesByZone in Module.GetGroupedZoneByProcess(outletId))
                {
                    process = processesByZone.Key;

                    if (process.Type != DoProcessType.EatIn)
                    {
                        // Clearing process means that skipping every group, or having no groups,
                        // leaves both variables null for the check below.
                        process = null;
                        continue;
                    }
                    
                    outlet = processesByZone.FirstOrDefault() as DOOutlet;
                    if (outlet != null && outlet.IsOrderingAvailable(out string message))
                    {
                        // IsOrderingAvailable can return true with a non-empty message, which is
                        // shown as information while the flow continues.
                        if (!string.IsNullOrWhiteSpace(message))
                            CreateOkMessage(message);

                        break;
                    }
                    // Resetting outlet matters when the last group is eat-in but closed: process
                    // then stays set, but the null outlet still stops the order below.
                    outlet = null;
                }

                if (outlet == null || process == null)
                {
                    LpLogger.LOG_W($"TableNumber eat-in: Not available outlet {outlet} or process {process}");
                    CreateOkMessage(I18N.DO_FAST_ORDER_FAIL);
                    return false;
                }
                
                // Previously created orders in the module are cleared before creating this one.
                Module.DeleteAllCreatedOrders();

                if (!Module.CreateOrder(process, outletId, out string errorResponseMessage, OrderType.Default))
                {
                    LpLogger.LOG_W("Qr code couldn't create order");
                    CreateOkMessage(errorResponseMessage);
                    return false;
                }
                // These fields are set only after CreateOrder succeeds, marking the current order
                // as coming from a scanned table.
                Model.CurrentOrder.OrderType = OrderType.Default;
                Model.CurrentOrder.ScannedTableNumber = tableNumber;
                Model.CurrentOrder.IsCreatedFromQrCode = true;

                // If the menu fails to load, the method returns false, and the order created above
                // is not removed here.
                var updateResult = await Module.EnsureMenuAsync();
                if (!updateResult.IsResponseEnsured)
                {
                    if (!updateResult.IsConnectionProblemMessageWasShown)
                    {
                        CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                    }
                    return false;
                }

                await PrepareAndShowMenu();
                return true;
            }
            finally { HideLoadingIndicator(); }
        }
        
        public async Task<bool> CreateNewOrderWithSameAddress(DOPaidOrder order)
        {
            LpLogger.LOG_I("CreateNewOrderWithSameAddress - started");
            try
            {
                // Here the indicator is shown inside try, so the finally block hides it even if
                // showing it throws.
                ShowLoadingIndicator(I18N.LOADING, 1.0f);
                
                var loadResult = await Module.EnsureLoadProcesses();
                if (!loadResult.IsResponseEnsured)
                {
                    if (!loadResult.IsConnectionProblemMessageWasShown)
                    {
                        CreateOkMessage(I18N.DO_NO_PROCESSES_FOR_ORDER);
                    }
                    return false;
                }
                
                // The paid order's ProcessId is matched against currently available processes; a
                // process that is no longer offered ends the flow with a message.
                var currentProcess =  Module.GetAvailableProcesses().FirstOrDefault(p => p.Id == order.ProcessId);
                if (currentProcess == null)
                {
                    CreateOkMessage(I18N.DO_NO_PROCESSES_FOR_ORDER);
                    return false;
                }
                
                // The process's outlets are refreshed before the same address is reused for the
                // new order.
                var gotOutlets = await currentProcess.UpdateOutlets();
                if (!gotOutlets)
                {
                    CreateOkMessage(I18N.DO_NO_PROCESSES_FOR_ORDER);
                    return false;
                }
                return await SelectProcessToSameAddress(currentProcess.Type, order, false);
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into false without a user-facing message.
                LpLogger.LOG_E($"CreateNewOrderWithSameAddress" + ex);
                return false;
            }
            finally { HideLoadingIndicator(); }
        }
        
         /// <summary>
         /// Shows no loading indicator; the caller manages that. A repeatableMultibrandDistrictId
         /// of -1 is passed to the module as given.
         /// </summary>
         public async Task<bool> CreateOrder(DoProcessType processType, Place place, int repeatableMultibrandDistrictId = -1, bool isRepeatMultibrandOrder = false)
         {
            if (Module.CreateOrder(processType, place, out string errorResponseMessage, repeatableMultibrandDistrictId))
            {
                // For example, a delivery order with three multibrand districts and
                // isRepeatMultibrandOrder false opens the multibrand screen for the place instead
                // of the menu.
                if (IsNeedToShowMultibrand()
                    && processType == DoProcessType.Delivery
                    && DigitalOrderingModule.Instance.MultibrandDistricts.Count > 1
                    && !isRepeatMultibrandOrder)
                {
                    ShowDoMultibrandScreen(place);
                    return true;
                }

                await UpdateAndShowMenu();
                return true;
            }
            
            // A blank error from the module returns false silently.
            if (!string.IsNullOrWhiteSpace(errorResponseMessage))
                CreateOkMessage(errorResponseMessage);
            return false;
         }
    }
}
