/*
 * Starts a new order when the user arrives from a QR landing page. It logs and tracks the scan,
 * then makes sure the ordering processes are loaded, reloading them behind a loading indicator
 * when needed. For process types that are neither delivery nor catering, it discards any created
 * orders and creates one for the scanned outlet. It then marks that order as coming from the QR
 * landing and shows the menu. The finally block hides the indicator on every exit path, including
 * early returns and exceptions.
 */
using System;
using System.Linq;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingController :
        BaseModuleController<DigitalOrderingModule, DigitalOrderingModel, IDigitalOrderingFrontend>
    {
        /// <summary>
        ///     The action is used to create new order with specified process.
        /// </summary>
        public async void MainScreenInitialAction(InitialMakeOrderActionModel actionModel, QrOrderSource orderSource)
        {
            LpLogger.LOG_I("DigitalOrderingModule.MainScreenInitialAction execution started.");
            // A missing outlet id is tracked as an empty string rather than skipping the event.
            LpAnalytics.TrackQrOrder(actionModel.OutletId?.ToString() ?? string.Empty, orderSource.ToString());

            try
            {
                DigitalOrderingModule module = DigitalOrderingModule.Instance;

                // Processes are reloaded when the requested type is absent or has no form, or when
                // the module asks for loading while processes update.
                if (module.Processes?.FirstOrDefault(process => process.Type == actionModel.ProcessType)?.Form == null || module.IsNeedToShowLoadingWhenProcessesUpdating())
                {
                    ShowLoadingIndicator(I18N.PLEASE_WAIT);
                    var result = await module.EnsureLoadProcesses();
                    if (!result.IsResponseEnsured)
                    {
                        // Shows a generic message only if the loader has not already told the user
                        // about a connection problem, so the user never sees two messages.
                        if (!result.IsConnectionProblemMessageWasShown)
                        {
                            CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE, null);
                        }

                        LpLogger.LOG_I("DigitalOrderingModule.CreateMakeOrderInitialAction(): Couldn't get processes. Can't create new order.");
                        return;
                    }
                }

                if (!IsProcessesAvailable(out var processes))
                {
                    return;
                }

                var processType = module.Processes.FirstOrDefault(process => process.Type == actionModel.ProcessType);
                if (processType == null)
                {
                    LpLogger.LOG_I($"DigitalOrderingModule.CreateMakeOrderInitialAction(): Processes don't contain type {actionModel.ProcessType}. Can't create new order.");
                    return;
                }

                // Delivery and catering types skip the rest of the method, so no order is created
                // here for them.
                if (!actionModel.ProcessType.IsDeliveryOrCatering())
                {
                    int outletId;
                    if (actionModel.OutletId != null)
                    {
                        outletId = actionModel.OutletId.Value;
                    }
                    else
                    {
                        LpLogger.LOG_I("DigitalOrderingModule.CreateMakeOrderInitialAction(): Didn't receive OutletId for PickUp/EatIn order. Can't create new order.");
                        return;
                    }

                    // Removes earlier orders before creating the new one, so the QR order starts
                    // from an empty set.
                    module.DeleteAllCreatedOrders();

                    if (!module.CreateOrder(processType, outletId, out var errorMessage))
                    {
                        LpLogger.LOG_W("DigitalOrderingModule.CreateMakeOrderInitialAction(): Couldn't create order");
                        CreateOkMessage(errorMessage, null);
                        return;
                    }

                    Model.CurrentOrder.OrderType = OrderType.Default;
                    Model.CurrentOrder.IsCreatedFromQrLanding = true;
                    // The table number is copied only when the QR action supplied one.
                    if (actionModel.TableNumber != null && Model.CurrentOrder != null)
                    {
                        Model.CurrentOrder.ScannedTableNumber = actionModel.TableNumber;
                    }

                    await UpdateAndShowMenu();
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged, not its stack trace.
                LpLogger.LOG_E("DigitalOrderingModule.MainScreenInitialAction execution failed with exception: " + e.Message);
            }
            finally
            {
                HideLoadingIndicator();
                LpLogger.LOG_W("DigitalOrderingModule.MainScreenInitialAction execution finished.");
            }
        }
    }
}
