using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SyveTor.Content;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Config;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Services.Landing;
using SyveTor.Core.Services.Landing.GPS;
using SyveTor.Core.SmartLandings;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.ConcurrentOrders;
using SyveTor.DigitalOrdering.Model.Extensions;
using SyveTor.DigitalOrdering.Model.Messaging;
using SyveTor.DigitalOrdering.Model.Payment.Builder;
using SyveTor.DigitalOrdering.Model.RestrictCode;
using SyveTor.DigitalOrdering.Model.Terminal;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Tasks;
using SyveTor.Texts;
using SyveTor.Loyalty;
using SyveTor.Offer;
using SyveTor.Surveys;
using SyveTor.View;
using SyveTor.DigitalOrdering.Tasks.Did;
using SyveTor.Partner;
using LPCore.Delegate;
using Model.Utils;
using Newtonsoft.Json;
using Wheel.Adyen;
using Wheel.Adyen.Unity.EventsListener.DTO;
using SyveTor.DigitalOrdering.Model.Settings;
using SyveTor.DigitalOrdering.Model.Settings.Map;
using SyveTor.User;
using SyveTor.Feedback;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingModule : ControllableModule<DigitalOrderingModule, DigitalOrderingModel, DigitalOrderingController, IDigitalOrderingFrontend>
        , ISyncHandler, IDigitalOrderingModuleHandler, ICardHandler, IModule, ILoyaltyControllerHandler, IUrlOpenHandler
        , IOfferControllerHandler, IOrderDetails, IRegisterHandler, ISmartLandingsHandler, IPartnerInfoHandler
    {
        #region Debug Treatment

        /// <summary>
        /// Called when successfully loaded module from cache
        /// </summary>
        public async Task<bool> LoadAsync()
        {
            DateTime start = DateTime.Now;
            var result =  await LoadInBackgroundAsync();
            var loadingTime = DateTime.Now.Subtract(start);
            LpLogger.LOG_I("LoadAsync result = " + result);
            // The 10 second threshold is inclusive, so a load of exactly 10 s is still logged as
            // info. The "ss\:ff" format prints only the seconds part and hundredths, so a 75.5 s
            // load shows as "15:50".
            if (loadingTime.TotalSeconds <= 10)
            {
                LpLogger.LOG_I($"Loading from cache (DigitalOrderingModule) - loaded successfully! ANALYSIS_LOADING_DIGITAL_ORDERING_MODULE_FROM_CACHE_TIME = {loadingTime.ToString("ss\\:ff")} seconds");
            }
            else
            {
                LpLogger.LOG_W($"Loading from cache (DigitalOrderingModule) - that was too long... ANALYSIS_LOADING_DIGITAL_ORDERING_MODULE_FROM_CACHE_TIME_TOO_LONG = {loadingTime.ToString("ss\\:ff")} seconds");
            }

            return result;
        }
        
        /// <summary>
        /// Called when successfully saved module to cache
        /// </summary>
        public async Task<bool> SaveAsync()
        {
            DateTime start = DateTime.Now;
            var result = await SaveInBackgroundAsync();
            var savingTime = DateTime.Now.Subtract(start);
            // Same inclusive 10 second threshold and "ss\:ff" display as in LoadAsync. The result
            // is logged after the timing, whether or not saving succeeded.
            if (savingTime.TotalSeconds <= 10)
            {
                LpLogger.LOG_I($"ANALYSIS_SAVING_DO_MODULE_TO_CACHE time = {savingTime.ToString("ss\\:ff")} seconds");
            }
            else
            {
                LpLogger.LOG_W($"ANALYSIS_SAVING_DO_MODULE_TO_CACHE time = {savingTime.ToString("ss\\:ff")} seconds - too long!");
            }
            LpLogger.LOG_I("SaveAsync result = " + result);
            return result;
        }

        #endregion

        public async Task GetMenuWithMenuIdAsync(MenuIdentificator menuId)
        {
            MenuResponse response = await GetMenuForOutletAsync(menuId.LocationId, menuId.OutletId, menuId.MenuIdentifier);

            // The user sees a connectivity message before the Ok check below, so a failed request
            // returns only after the message is shown.
            if (response.IsNoInternetExceptionThrown())
            {
                Controller.CreateOkMessage(I18N.NO_INTERNET);
            }
            else if (response.IsLpServerNotReachable())
            {
                CreateMessageForConnectionProblems();
            }

            if (!response.Ok)
            {
                LpLogger.LOG_I("GetMenuForOutletAsync response ne ok");
                return;
            }

            // On NoContent the cached menu for this id is read and processed as usual, so an
            // unchanged menu still gets its linked gifts rebuilt and saved.
            var model = GetMenu(menuId);

            if (response.StatusCode == HttpStatusCode.NoContent)
            {
                LpLogger.LOG_I($"menu no change");
            }

            // A menu with no root categories returns without Save, so nothing is persisted for it.
            if (!model.GetRootCategories().Any())
            {
                LpLogger.LOG_W($"Visible Categories with items == 0");
                return;
            }

            model.CreateLinkedGifts();

            Save();
        }

        public async Task<ResponseResult> UpdateProcesses(bool isBlockingRequest = false)
        {
            DateTime startTime = DateTime.Now;
            LpLogger.LOG_I("DigitalOrderingModule.UpdateProcesses() is called.");

            try
            {
                // Inside the minimum interval the call counts as successful without sending a
                // request, and the last update time is left unchanged.
                if (!IsNeedToShowLoadingWhenProcessesUpdating())
                {
                    LpLogger.LOG_I($"We have already got UpdateProcesses within the last {minTimeToUpdateProcessesAgain.TotalMinutes} minutes. Skipping it.");
                    return new ResponseResult(true, false);
                }

                var requestTimeStart = LpDateTime.Now;

                ProcessesResponse response =
                    await new LpTask<ProcessesResponse>().ExecuteAsync(new ProcessesRequest(), 2, 10);

                var requestTimeSpent = LpDateTime.Now - requestTimeStart;
                bool shouldIgnoreOkMessage = false;
                // Only blocking callers get a connectivity message. Background refreshes fail
                // silently apart from the log.
                if (isBlockingRequest)
                {
                    if (response.IsNoInternetExceptionThrown())
                    {
                        Controller.CreateOkMessage(I18N.NO_INTERNET);
                        shouldIgnoreOkMessage = true;
                    }
                    else if (response.IsLpServerNotReachable())
                    {
                        CreateMessageForConnectionProblems();
                        shouldIgnoreOkMessage = true;
                    }
                }

                // TimeSpan.Seconds is the seconds component only (0 to 59), not TotalSeconds. A
                // 61.5 s request has Seconds = 1 and is logged as info.
                if (requestTimeSpent.Seconds <= 1)
                {
                    LpLogger.LOG_I($"ANALYSIS_REQUEST_UPDATE_PROCESSES time = {requestTimeSpent.ToString("ss\\:ff")} seconds");
                }
                else
                {
                    LpLogger.LOG_W($"ANALYSIS_REQUEST_UPDATE_PROCESSES_TOO_LONG time = {requestTimeSpent.ToString("ss\\:ff")} seconds - too long!");
                }

                if (!response.Ok)
                {
                    // The second flag is true for every non-blocking call, and for a blocking call
                    // only when a connectivity message was already shown above.
                    return new ResponseResult(false, !isBlockingRequest || shouldIgnoreOkMessage);
                }

                Model.ProcessesTitle = response.ProcessesTitle;
                Model.ProcessesVersion = response.ProcessesVersion;

                // The timestamp is recorded only after a successful response, so a failed attempt
                // does not start the skip interval and the next call tries again.
                UpdateProcessesLastTime(DateTime.Now);
                LpLogger.LOG_I($"UpdateProcesses - new LastTimeUpdatedProcesses = {UpdatedProcessesLastTime}");

                Save();

                return new ResponseResult(true, false);
            }
            finally
            {
                // This runs in finally, so the duration is logged on early returns and exceptions
                // too.
                TimeSpan timeSpent = DateTime.Now - startTime;
                LpLogger.LOG_I($"DigitalOrderingModule.UpdateProcesses() is finished. Took {(int)timeSpent.TotalMilliseconds} msec to complete.");
            }
        }

        public async Task SyncAllData()
        {
            // The survey and the module state are saved before the sync starts, so the sync picks
            // up the current order form and local data.
            SurveysModule.Instance.SaveSurvey(CurrentOrder.Form);

            Save();

            await UserModule.Instance.PrepareUserDataToSaveIfNeeded();
            await Engine.Instance.SyncAsync(SyncType.Public);
        }

        public async Task<ApproveResponse> RequestApproveCall(DOPaidOrder order)
        {
            var task = new LpTask<ApproveResponse>();
            var response = await task.ExecuteAsync(new ApproveRequest(order.OrderId));
            
            // Only an accepted approval changes the order and saves it. A rejected or failed call
            // leaves the order untouched and just returns the response.
            if (response.Accepted)
            {
                order.WasApproved = true;
                order.Version = response.Version;
                order.StatusString = response.StatusString;
                Save();
            }

            return response;
        }
    }
    
}
