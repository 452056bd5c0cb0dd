/*
 * Decides which digital-ordering screen to open when the user starts or resumes an order, and
 * loads an earlier paid order into the current order. The two TryToShow methods follow the same
 * order of steps. They check the connection, optionally show a loading indicator, and ensure
 * processes are loaded. A current order is continued if its zone allows ordering. Otherwise all
 * created orders are deleted, the processes are filtered, and the screen is chosen from the
 * repeatable paid orders and the process and outlet counts. The indicator is hidden in finally on
 * every exit from the try block. The last two methods copy a paid order into CurrentOrder and open
 * the cart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Images;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Partner;
using SyveTor.Payment;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    [Core.Analytics.Analytics]
    public partial class DigitalOrderingController : BaseModuleController<DigitalOrderingModule, DigitalOrderingModel, IDigitalOrderingFrontend>
    {
        /// <summary>
        /// Returns false when there is no internet, processes could not be ensured, no filtered
        /// process is available, or the menu path finds no available outlet. It returns true when a
        /// screen or message was shown, and also after a caught exception. Passing
        /// isNeedToShowProcesses as true skips the quick-reorder message even when repeatable
        /// orders exist.
        /// </summary>
        public async Task<bool> TryToShowSelectProcessScreen(bool isNeedToShowProcesses = false)
        {
            // This is checked before the loading indicator appears, so this early return has
            // nothing to hide.
            if (Engine.Instance.Platform.NoInternetConnection)
            {
                CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
                return false;
            }
            
            if (DigitalOrderingModule.Instance.IsNeedToShowLoadingWhenProcessesUpdating())
            {
                ShowLoadingIndicator(I18N.LOADING);
            }
            
            try
            {
                // The ensure result records whether a connection-problem message was already
                // shown, which avoids stacking a second dialog. Returning from inside try still
                // runs finally, which hides the indicator.
                var ensureResult = await Module.EnsureLoadProcesses();
                if (!ensureResult.IsResponseEnsured)
                {
                    if (!ensureResult.IsConnectionProblemMessageWasShown)
                    {
                        CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                    }
                    
                    return false;
                }
                
                // Если есть текущий заказ
                if (Module.CanContinueCurrentOrder(""))
                {
                    // Если активная зона заказа найдена и она доступна для заказа
                    if (CurrentOrder.CurrentZone != null && CurrentOrder.CurrentZone.IsOrderingAvailable())
                    {
                        // Показываем старый флоу
                        if (PartnerModule.Instance.IsNeedToReturnOldFlowForDoCouponClick())
                        {
                            // Мультибренд
                            if (IsNeedToShowMultibrand() && DigitalOrderingModule.Instance.MultibrandDistricts != null)
                            {
                                ShowDoMultibrandScreen(CurrentOrder.DeliveryPlace);
                            }

                            // Показываем меню
                            await UpdateAndShowMenu();
                        }
                        else
                        {
                            // Показываем кнопку продолжить заказ
                            CreateClearOrNotActionSheetMessage();
                        }
                        
                        // Returning here skips DeleteAllCreatedOrders, so the current order is
                        // kept. When the zone is null or not orderable, execution falls through,
                        // logs a warning, and the order is cleared.
                        return true;
                    }
                    else
                    {
                        // Если активная зона заказа не найдена либо заренее отмечена как недоступная
                        LpLogger.LOG_W("Current order is not available because of: " + string.Format("IsOrderingAvailable: {0}",
                                           CurrentOrder.CurrentZone?.IsOrderingAvailable()));
                    }
                }

                // Очищаем все заказы
                Module.DeleteAllCreatedOrders();

                // IsProcessesAvailable supplies the filtered process list used by every branch
                // below. When it reports false, this method returns false without showing a
                // message of its own.
                if (!IsProcessesAvailable(out List<DOProcess> filteredProcesses))
                {
                    return false;
                }
                
                var unprocessedResumableOrders = Module.GetUniqueRepeatableOrders();

                // Four cases take the new-order path: the repeatable list is null, it is empty,
                // the caller forces processes, or the old coupon flow is requested. Only this path
                // records the ClickedDoCoupon analytics event.
                if (unprocessedResumableOrders == null || !unprocessedResumableOrders.Any() || isNeedToShowProcesses ||
                    PartnerModule.Instance.IsNeedToReturnOldFlowForDoCouponClick())
                {
                    LpAnalytics.ClickedDoCoupon();
                    
                    // This is entered when the menu feature is off or no process passed filtering.
                    // Exactly one process opens its map, and zero or several show the
                    // select-process message. For example, menu off with one process gives the
                    // map, and menu on with zero processes gives the message.
                    if (!Engine.Instance.IsFeatureActive("menu") || filteredProcesses.Count <= 0)
                    {
                        if (filteredProcesses.Count == 1)
                        {
                            var singleProcess = filteredProcesses[0];
                            await singleProcess.UpdateOutlets();
                            ShowDoMapScreen(singleProcess, false);
                            return true;
                        }
                        
                        ShowDoSelectProcessMessage();
                        return true;
                    }

                    // With the menu feature on and at least one process, only the first filtered
                    // process is used. Its outlets are refreshed before the first available one is
                    // picked.
                    var firstProcess = filteredProcesses[0];
                    await firstProcess.UpdateOutlets();
                    
                    var availableOutlet = firstProcess.Outlets.FirstOrDefault(o => o.IsAvailable);
                    // If no outlet of that process is available, the method returns false with no
                    // message.
                    if (availableOutlet == null)
                    {
                        return false;
                    }
                    
                    await SelectProcessAsync(firstProcess.Type, availableOutlet.Id);
                    return true;
                }

                // Only orders that can be repeated with the currently filtered processes are kept.
                // GetThreeRepeatableOrders then narrows the list, and a null result is replaced by
                // an empty list so Any() is safe.
                unprocessedResumableOrders = unprocessedResumableOrders
                    .Where(order => IsOrderAvailableToRepeat(order, filteredProcesses))
                    .ToList();
                var resumableOrdersList = Module.GetThreeRepeatableOrders(unprocessedResumableOrders) ??
                                          new List<DOPaidOrder>();
                // If no repeatable order survives, a new process flow starts instead of the
                // quick-order message.
                if (!resumableOrdersList.Any())
                {
                    StartNewDoProcess(true);
                    return true;
                }

                // A single process with exactly one available outlet goes straight to the map. For
                // example, one process with two available outlets falls through to the quick-order
                // message.
                if (filteredProcesses.Count == 1)
                {
                    var process = filteredProcesses[0];
                    await process.UpdateOutlets();

                    if (process.Outlets.Where(o => o.IsAvailable).ToList().Count == 1)
                    {
                        ShowDoMapScreen(process, false);
                        return true;
                    }
                }
                
                var quicklyOrderItems = GetQuicklyOrderMessageItems(resumableOrdersList);
                ShowQuicklyOrderToLastAddressMessage(quicklyOrderItems);
            }
            catch (Exception e)
            {
                // The indicator is hidden here and again in finally. Execution then reaches the
                // final return true, so callers cannot tell this failure from success.
                LpLogger.LOG_W("Cannot update processes or form", e);
                HideLoadingIndicator();
                CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
            }
            finally
            {
                HideLoadingIndicator();
            }
            
            return true;
        }
        
        /// <summary>
        /// This follows the same steps as TryToShowSelectProcessScreen up to process filtering,
        /// then shows a call-to-action message for uuid and callToActionType. It has no option to
        /// force the process list, records no analytics, and never uses the old-flow check when
        /// choosing among repeatable orders.
        /// </summary>
        public async Task<bool> TryToShowCallToActionScreen(string uuid, CallToActionType callToActionType)
        {
            if (Engine.Instance.Platform.NoInternetConnection)
            {
                CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
                return false;
            }
            
            if (DigitalOrderingModule.Instance.IsNeedToShowLoadingWhenProcessesUpdating())
            {
                ShowLoadingIndicator(I18N.LOADING);
            }
            
            try
            {
                var ensureResult = await Module.EnsureLoadProcesses();
                if (!ensureResult.IsResponseEnsured)
                {
                    if (!ensureResult.IsConnectionProblemMessageWasShown)
                    {
                        CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                    }
                    
                    return false;
                }
                
                // Если есть текущий заказ
                if (Module.CanContinueCurrentOrder(""))
                {
                    // Если активная зона заказа найдена и она доступна для заказа
                    if (CurrentOrder.CurrentZone != null && CurrentOrder.CurrentZone.IsOrderingAvailable())
                    {
                        // Показываем старый флоу
                        if (PartnerModule.Instance.IsNeedToReturnOldFlowForDoCouponClick())
                        {
                            // Мультибренд
                            if (IsNeedToShowMultibrand() && DigitalOrderingModule.Instance.MultibrandDistricts != null)
                            {
                                ShowDoMultibrandScreen(CurrentOrder.DeliveryPlace);
                            }

                            // Показываем меню
                            await UpdateAndShowMenu();
                        }
                        else
                        {
                            // Показываем кнопку продолжить заказ
                            CreateClearOrNotActionSheetMessage();
                        }
                        
                        return true;
                    }
                    else
                    {
                        // Если активная зона заказа не найдена либо заренее отмечена как недоступная
                        LpLogger.LOG_W("Current order is not available because of: " + string.Format("IsOrderingAvailable: {0}",
                                           CurrentOrder.CurrentZone?.IsOrderingAvailable()));
                    }
                }

                // Очищаем все заказы
                Module.DeleteAllCreatedOrders();

                if (!IsProcessesAvailable(out List<DOProcess> filteredProcesses))
                {
                    return false;
                }

                // The first process's outlets are refreshed before any branch, so the map screen
                // opened later uses updated outlets.
                var process = filteredProcesses[0];
                await process.UpdateOutlets();
                
                var resumableOrders = Module.GetUniqueRepeatableOrders();
                // Any repeatable order that survives filtering and narrowing leads to the
                // call-to-action message, whatever the number of processes.
                if (resumableOrders != null && resumableOrders.Any())
                {
                    resumableOrders = resumableOrders
                        .Where(order => IsOrderAvailableToRepeat(order, filteredProcesses))
                        .ToList();
                    resumableOrders = Module.GetThreeRepeatableOrders(resumableOrders) ?? new List<DOPaidOrder>();
                    if (resumableOrders.Any())
                    {
                        Frontend.ShowCallToActionMessage(uuid, callToActionType);
                        return true;
                    }
                }

                // With no repeatable order, a single process opens its map without checking outlet
                // availability. Zero or several processes show the call-to-action message.
                if (filteredProcesses.Count == 1)
                {
                    ShowDoMapScreen(process, false);
                    return true;
                }
                
                Frontend.ShowCallToActionMessage(uuid, callToActionType);
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("Cannot update processes or form", e);
                HideLoadingIndicator();
                CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
            }
            finally
            {
                HideLoadingIndicator();
            }
            
            // This is also reached after a caught exception, so the method returns true in that
            // case too.
            return true;
        }
        
        /// <summary>
        /// Being async void, this cannot be awaited, and its exceptions do not reach the caller.
        /// Delivery and catering orders copy the delivery place, apartment and building. Other
        /// orders copy only Address.
        /// </summary>
        public async void TryToShowCheckOrderScreenFeed(DOPaidOrder order)
        {
            if (order.IsDeliveryOrCatering())
            {
                CurrentOrder.DeliveryPlace = order.DeliveryPlace;
                CurrentOrder.Address2 = order.AddressApartment;
                CurrentOrder.Address = order.AddressBuilding;
            }
            else
            {
                CurrentOrder.Address = order.Address;
            }

            // FillOrdersCartWithPaidOrder returns a pair. The first item tells whether the cart
            // was filled without problems, and the second holds the message text to show
            // otherwise.
            var fillResult = await CurrentOrder.Cart.FillOrdersCartWithPaidOrder(order);

            if (!fillResult.Item1)
            {
                // On failure, opening the menu and then the cart is passed as the message's
                // callback instead of running right away. The return below keeps them from also
                // opening a second time.
                CreateOkMessage(fillResult.Item2, async () =>
                {
                    await UpdateAndShowMenu();
                    ShowDoCartScreen();
                });

                return;
            }
            
            // UpdateAndShowMenu is awaited before the cart is shown, so the cart opens over a
            // refreshed menu.
            await UpdateAndShowMenu();
            ShowDoCartScreen();
        }
        
        /// <summary>
        /// The cart opens only when ResetCurrentOrderAndMakeNew reports success for this order.
        /// This is async void like TryToShowCheckOrderScreenFeed, so callers cannot await it.
        /// </summary>
        public async void TryToRepeatPaidOrder(DOPaidOrder order)
        {
            if (await ResetCurrentOrderAndMakeNew(order))
            {
                ShowDoCartScreen();
            }
        }
    }
}
