/*
 * Holds the network-facing part of the digital ordering module: it fetches menus, refreshes the
 * process list, syncs local data and asks for order approval. Each request goes through an LpTask
 * that runs a request object and returns a typed response. UpdateProcesses stores the returned
 * process title and version in the shared Model, records the update time and saves.
 * RequestApproveCall changes the paid order it is given only when the server accepts it.
 * SyncAllData saves local state before it starts the public sync.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SyveTor.Content;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.SmartLandings;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Tasks;
using SyveTor.Texts;
using SyveTor.Loyalty;
using SyveTor.Offer;
using SyveTor.Surveys;
using SyveTor.View;
using SyveTor.Partner;
using Newtonsoft.Json;
using SyveTor.User;
using SyveTor.Feedback;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingModule : ControllableModule<DigitalOrderingModule, DigitalOrderingModel, DigitalOrderingController, IDigitalOrderingFrontend>
        , ISyncHandler, IDigitalOrderingModuleHandler, ICardHandler, IModule, ILoyaltyControllerHandler, IUrlOpenHandler
        , IOfferControllerHandler, IOrderDetails, IRegisterHandler, ISmartLandingsHandler, IPartnerInfoHandler
    {
        #region Debug Treatment

        #endregion

        /// <summary>
        /// Requests the menu of the given zone and process; MenuResponse fills that menu.
        /// </summary>
        public async Task<MenuResponse> GetMenuWithMenuIdAsync(MenuIdentificator menuId)
        {
            return await new LpTask<MenuResponse>().ExecuteAsync(new MenuRequest(CurrentOrder, menuId));
        }

        /// <summary>
        /// Requests the menu of the order, the current one when none is given.
        /// </summary>
        public async Task<MenuResponse> GetMenuAsync(DOOrder forOrder = null)
        {
            return await new LpTask<MenuResponse>().ExecuteAsync(new MenuRequest(forOrder ?? CurrentOrder));
        }

        /// <summary>
        /// Returns a ResponseResult whose first flag tells whether processes are usable and whose
        /// second flag tells whether the caller should skip its own message. The server is not
        /// called when the check below says no update is needed.
        /// </summary>
        public async Task<ResponseResult> UpdateProcesses(bool isBlockingRequest = false)
        {
            DateTime startTime = DateTime.Now;
            LpLogger.LOG_I("DigitalOrderingModule.UpdateProcesses() is called.");

            try
            {
                // The early return counts as success, so callers treat a skipped refresh like a
                // completed one.
                if (!IsNeedToShowLoadingWhenProcessesUpdating())
                {
                    LpLogger.LOG_I($"We have already got UpdateProcesses within the last {minTimeToUpdateProcessesAgain.TotalMinutes} minutes. Skipping it.");
                    return new ResponseResult(true, false);
                }

                var requestTimeStart = LpDateTime.Now;

                ProcessesResponse response =
                    await new LpTask<ProcessesResponse>().ExecuteAsync(new ProcessesRequest());

                var requestTimeSpent = LpDateTime.Now - requestTimeStart;
                bool shouldIgnoreOkMessage = false;
                // Only blocking callers get a user-facing message here, and then they are told to
                // skip their own.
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

                // Seconds is the seconds part of the TimeSpan, not TotalSeconds, so a 61-second
                // request has Seconds = 1 and is still logged at info level.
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
                    // Blocking with no internet gives (false, true), blocking with another failure
                    // gives (false, false), and non-blocking always gives (false, true).
                    return new ResponseResult(false, !isBlockingRequest || shouldIgnoreOkMessage);
                }

                // Model is changed only after an Ok response, so a failed request keeps the
                // previous title and version.
                Model.ProcessesTitle = response.ProcessesTitle;
                Model.ProcessesVersion = response.ProcessesVersion;

                UpdateProcessesLastTime(DateTime.Now);
                LpLogger.LOG_I($"UpdateProcesses - new LastTimeUpdatedProcesses = {UpdatedProcessesLastTime}");

                // Saves the new title, version and update time together.
                Save();

                return new ResponseResult(true, false);
            }
            finally
            {
                // Runs on every exit path, including the early skip and exceptions, so the
                // duration is always logged.
                TimeSpan timeSpent = DateTime.Now - startTime;
                LpLogger.LOG_I($"DigitalOrderingModule.UpdateProcesses() is finished. Took {(int)timeSpent.TotalMilliseconds} msec to complete.");
            }
        }

        /// <summary>
        /// Saves the current order's survey form, then the module, then prepares user data, and
        /// only then runs the public sync, so the sync starts after all local saves.
        /// </summary>
        public async Task SyncAllData()
        {
            SurveysModule.Instance.SaveSurvey(CurrentOrder.Form);

            Save();

            await UserModule.Instance.PrepareUserDataToSaveIfNeeded();
            await Engine.Instance.SyncAsync(SyncType.Public);
        }

        public async Task<ApproveResponse> RequestApproveCall(DOPaidOrder order)
        {
            var task = new LpTask<ApproveResponse>();
            var response = await task.ExecuteAsync(new ApproveRequest(order.OrderId));
            
            // When the server does not accept, the order is left unchanged and nothing is saved,
            // but the response is still returned to the caller.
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
