/*
 * Extension methods that turn a failed web response into user-facing messages or launch error
 * logs. ResolveIncorrectResponse checks connectivity first, then branches on whether the app has
 * already downloaded its necessary content. After that point it handles only offline,
 * forced-update and timeout failures and returns false for the rest; before it, every failure
 * returns true, usually after a first-launch message. SendAppLaunchErrorLogsIfNeeded only logs and
 * shows nothing, so it can run alongside ResolveIncorrectResponse.
 */
using System.Net;
using WebResponse = SyveTor.Core.Web.WebResponse;
using SyveTor.Backend.Extensions;
using SyveTor.Core;
using SyveTor.Core.Exceptions;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Web;
using SyveTor.Messages;

namespace SyveTor.Backend.Utils
{
    public static class WebResponseExtension
    {
        /// <summary>
        /// Resolve some cases:
        /// <para/>
        /// - There is no internet connection
        /// <para/>
        /// - Was a problem with user launch
        /// <para/>
        /// - Some problems or force update on the server
        /// <para/>
        /// <para/>
        /// Retures true when and only when is necessary stop execution 
        /// </summary>
        /// <param name="response">HTTP response</param>
        /// <returns>true if response contains unclear or unresolved error and unclear what should app do
        /// false in other cases</returns>
        public static bool ResolveIncorrectResponse(this WebResponse response, bool isSentInBackground = false)
        {
            if (response.Ok)
                return false;

            // Lost connectivity takes priority over every later check, whatever the status code or
            // exception and whether or not content is downloaded.
            if (!Engine.Instance.ConnectivityService.CanConnect())
            {
                BackendModule.Instance.Controller.CreateNoInternetMessage();
                return true;
            }

            if (Engine.Instance.IsAppHasSuccessfullyDownloadNecessaryContent)
            {
                if (response.ErrorException is NoInternetException)
                {
                    BackendModule.Instance.Controller.CreateNoInternetMessage();
                    return true;
                }

                if (response.ErrorException is ForceUpdateException exception)
                {
                    MessagesModule.Instance.CreateForceMessage(exception.UpdateInfo);
                    return true;
                }

                // Example: a 504 with no exception after content is downloaded shows the
                // no-internet message and returns true, while a 500 in the same state falls
                // through and returns false, leaving the handling to the caller.
                if (response.StatusCode == HttpStatusCode.GatewayTimeout ||
                    response.StatusCode == HttpStatusCode.RequestTimeout)
                {
                    BackendModule.Instance.Controller.CreateNoInternetMessage();
                    return true;
                }
            }
            else
            {
                if (response.ErrorException is NoInternetException)
                {
                    MessagesModule.Instance.CreateCheckConnectionSettingsAtFirstLaunchMessage();
                    return true;
                }

                // Background requests skip the unreachable-server message and go on to the
                // force-update and status-code checks below.
                if (response.IsLpServerNotReachable() && !isSentInBackground)
                {
                    MessagesModule.Instance.CreateLpServerFailedToConnectMessage();
                    return true;
                }

                if (response.ErrorException is ForceUpdateException updateException)
                {
                    MessagesModule.Instance.CreateForceMessage(updateException.UpdateInfo);
                    return true;
                }

                // The status code picks a specific message, but the method returns true after the
                // switch even when no message is shown.
                switch (response.StatusCode)
                {
                    case HttpStatusCode.InternalServerError:
                        MessagesModule.Instance.CreateInternalErrorMessage();
                        break;
                    case HttpStatusCode.BadRequest:
                        MessagesModule.Instance.CreateBadRequestMessage();
                        break;
                    case HttpStatusCode.ProxyAuthenticationRequired:
                        MessagesModule.Instance.CreateCafeWiFiInternetAtFirstLaunchMessage();
                        break;
                    case HttpStatusCode.NotFound:
                        MessagesModule.Instance.CreateServiceUnavailableFirstLaunchMessage();
                        break;
                    case HttpStatusCode.RequestTimeout:
                    case HttpStatusCode.GatewayTimeout:
                        MessagesModule.Instance.CreateFirstLaunchTimeoutMessage();
                        break;
                    default:
                        // The generic failure message is skipped once the controller reports it
                        // was shown; this method only reads that flag and never sets it.
                        if (!BackendModule.Instance.Controller.IsFirstLaunchFailedMessageWasShown)
                        {
                            MessagesModule.Instance.CreateFirstLaunchFailedUpMessage();
                        }
                        break;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks is response contains exception of problems with user launch when he first launch application
        /// and logs the error if problems occurred
        /// </summary>
        /// <param name="response">HTTP response</param>
        public static void SendAppLaunchErrorLogsIfNeeded(this WebResponse response)
        {
            if (response.Ok) return;
            // Logged as clientId; the value comes from the public id in Credentials, not from the
            // configuration's PartnerId.
            var partnerId = Engine.Instance.Credentials.PublicId;

            if (response.StatusCode == HttpStatusCode.RequestTimeout ||
                response.StatusCode == HttpStatusCode.GatewayTimeout)
            {
                // Timeouts are split by the platform's NoInternetConnection flag into a
                // client-side or a server-side reason.
                var message = Engine.Instance.Platform.NoInternetConnection
                    ? "user had no Internet"
                    : "server didn't response";

                LpLogger.LOG_E(
                    $"[LAUNCH_TIMEOUT_ERROR] [response: {response}] [error = {message}] [clientId={partnerId}]");
                return;
            }

            // The exception message is preferred; a null exception or an empty message falls back
            // to the status code, e.g. "status code: NotFound".
            var errorMessage = string.IsNullOrEmpty(response.ErrorException?.Message)
                ? $"status code: {response.StatusCode}"
                : response.ErrorException.Message;

            LpLogger.LOG_E($"[LAUNCH_ERROR] [response: {response}] [error = {errorMessage}] [clientId={partnerId}]");
        }
    }
}
