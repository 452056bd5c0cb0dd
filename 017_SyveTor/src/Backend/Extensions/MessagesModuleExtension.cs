/*
 * Holds extension methods on MessagesModule that build the error and prompt dialogs shown during
 * launch and backend failures. Each method picks a localized text and wires its one or two buttons
 * to backend, logger or platform actions. The most common wiring is a retry button that calls
 * Restart on the backend module instance. CreateFirstLaunchTimeoutMessage chooses among hints by
 * the current network state and then forwards to CreateFirstLaunchNoInternetMessage. No state is
 * kept here; every action is looked up through the module singletons when the dialog is built.
 */
using System;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Messages;
using SyveTor.Partner;
using SyveTor.Texts;

namespace SyveTor.Backend.Extensions
{
    public static class MessagesModuleExtension
    {
        public static void CreateCheckConnectionSettingsAtFirstLaunchMessage(this MessagesModule module)
        {
            module.CreateTwoButtonsMessage(
                header: "",
                text: I18N.CHECK_WIFI_CONNECTION,
                positiveText: I18N.SETTINGS,
                positiveAction: BaseModule<BackendModule, BackendModel>.Instance.Controller.OpenCheckConnectionSettings,
                negativeText: I18N.TRY_AGAIN,
                negativeAction: BaseModule<BackendModule, BackendModel>.Instance.Restart
            );
        }

        public static void CreateLpServerFailedToConnectMessage(this MessagesModule module)
        {
            module.CreateTwoButtonsMessage(
                text: I18N.LP_SERVER_FAILED_FOR_FIRST_LAUNCH_WITH_LOGS_BUTTON,
                positiveButtonText: I18N.OK,
                positiveButtonAction: null,
                negativeButtonText: I18N.SEND_ERROR_LOGS,
                negativeButtonAction: () =>
                {
                    // The log-sending action is wrapped in a lambda so the logger instance is
                    // resolved when the button is pressed, not when the dialog is built.
                    BaseModule<LpLogger, LoggerModel>.Instance.SendErrorLogsViaEmail(I18N.SEND_ERROR_LOGS_MESSAGE);
                }
            );
        }

        public static void CreateInternalErrorMessage(this MessagesModule module, string errorMessage = null)
        {
            module.CreateOneButtonMessage(
                text: errorMessage ?? I18N.INTERNAL_SERVER_ERROR_TEXT,
                buttonText: I18N.TRY_AGAIN,
                positiveAction: BaseModule<BackendModule, BackendModel>.Instance.Restart
            );
        }

        public static void CreateBadRequestMessage(this MessagesModule module, string errorMessage = null)
        {
            module.CreateOneButtonMessage(
                header: "",
                text: errorMessage ?? I18N.BAD_REQUEST_ERROR_TEXT,
                buttonText: I18N.TRY_AGAIN,
                action: BaseModule<BackendModule, BackendModel>.Instance.Restart
            );
        }

        public static void CreateRegistrationRejectedMessage(this MessagesModule module, string rejectReason)
        {
            module.CreateOkMessage(
                text: rejectReason ?? String.Format(I18N.FAILED_FIRST_LAUNCH, I18N.SUPPORT_EMAIL),
                positiveAction: BaseModule<BackendModule, BackendModel>.Instance.Controller.DeleteAllAndExitApplication);
            }

        public static void CreateCafeWiFiInternetAtFirstLaunchMessage(this MessagesModule module)
        {
            // The partner id from configuration is appended as a query value, so the test page is
            // specific to the partner.
            var networkTestUrl = "http://network-check.example/internetTest?partnerId=" + Engine.Instance.Configuration.PartnerId;
            module.CreateTwoButtonsMessage(
                header: "",
                text: I18N.CHECK_CAFE_INTERNET_ACCESS,
                positiveText: I18N.CONTINUE,
                positiveAction: () => { module.Controller.OpenUrl(networkTestUrl, true); },
                negativeText: I18N.TRY_AGAIN,
                negativeAction: BaseModule<BackendModule, BackendModel>.Instance.Restart
            );
        }

        public static void CreateServiceUnavailableFirstLaunchMessage(this MessagesModule module)
        {
            module.CreateOneButtonMessage(
                header: "",
                buttonText: I18N.TRY_AGAIN,
                text: I18N.FAILED_FIRST_LAUNCH_SERVICE_UNVAILABLE,
                action: BaseModule<BackendModule, BackendModel>.Instance.Restart
            );
        }

        public static void CreateFirstLaunchNoInternetMessage(this MessagesModule module, string text)
        {
            module.CreateTwoButtonsMessage(
                header: "",
                text: text,
                positiveText: I18N.SETTINGS,
                positiveAction: BaseModule<BackendModule, BackendModel>.Instance.Controller.OpenCheckConnectionSettings,
                negativeText: I18N.TRY_AGAIN,
                negativeAction: BaseModule<BackendModule, BackendModel>.Instance.Restart
            );
        }

        public static void CreateGoSettingsLocationMessage(this MessagesModule module)
        {
            var appName = BaseModule<PartnerModule, PartnerModel>.Instance.ApplicationName;
            var text = String.Format(I18N.GO_SETTINGS_FOR_LOCATION, appName);
            module.CreateTwoButtonsMessage(
               text: text,
               positiveButtonText: I18N.SETTINGS,
               positiveButtonAction: () =>
               {
                   module.Controller.OpenPermissionsSettings();
               },
               negativeButtonText: I18N.CANCEL,
               negativeButtonAction: null);
        }

        public static void CreateFirstLaunchTimeoutMessage(this MessagesModule module)
        {
            var noInternetMessage = I18N.FIRST_LAUNCH_NO_INTERNET;

            // Cellular is checked before Wi-Fi, so a device with both enabled gets the proxy hint;
            // for example, cellular off and Wi-Fi on gives the mobile-connection hint, and both
            // off gives the Wi-Fi hint.
            if (Engine.Instance.Platform.IsCellularDataEnabled)
            {
                // Each branch joins the base no-internet text and one hint with a newline, then
                // returns so only one dialog is created.
                module.CreateFirstLaunchNoInternetMessage(noInternetMessage + "\n" + I18N.FIRST_LAUNCH_NO_INTERNET_PROXY);
                return;
            }

            if (Engine.Instance.Platform.IsWiFiEnabled)
            {
                module.CreateFirstLaunchNoInternetMessage(noInternetMessage + "\n" + I18N.TRY_USE_MOBILE_CONNECTION);
                return;
            }

            module.CreateFirstLaunchNoInternetMessage(noInternetMessage + "\n" + I18N.TRY_USE_WIFI_CONNECTION);
        }

        public static void CreateHardClearMessageWithRestart(this MessagesModule module)
        {
            // The OK action shows a loading indicator, waits for all engine data to be deleted,
            // and only then restarts the backend.
            module.CreateOneButtonMessage("", I18N.PLEASE_RESTART_APP, I18N.OK, async () =>
            {
                module.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                await Engine.Instance.DeleteAllAsync();
                BaseModule<BackendModule, BackendModel>.Instance.Restart();
            });
        }

        public static void CreateFirstLaunchFailedUpMessage(this MessagesModule module)
        {
            try
            {
                // Before restarting, the retry action waits for queued logs to be sent in packs,
                // with true passed to the sending call.
                module.CreateOneButtonMessage("", I18N.FAILED_FIRST_LAUNCH_TRY_AGAIN1, I18N.TRY_AGAIN, async () =>
                {
                    module.Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT);
                    await BaseModule<LpLogger, LoggerModel>.Instance.SendLogsInPacksUntilDeletedOrFailedAsync(true);
                    BaseModule<BackendModule, BackendModel>.Instance.Restart();
                }
                );
                // The flag is set only if creating the dialog did not throw.
                BaseModule<BackendModule, BackendModel>.Instance.Controller.IsFirstLaunchFailedMessageWasShown = true;
            }
            catch (Exception e)
            {
                LpLogger.LOG_D("Cannot show start fail message", e);
            }
        }

        public static void CreateAppLoadingFailedMesage(this MessagesModule module)
        {
            // Here the positive button sends error logs and the negative button restarts.
            module.CreateTwoButtonsMessage(
                text: I18N.LAUNCH_ERROR_TEXT,
                positiveButtonText: I18N.SEND_ERROR_LOGS,
                positiveButtonAction: () =>
                {
                    BaseModule<LpLogger, LoggerModel>.Instance.SendErrorLogsViaEmail(I18N.SEND_ERROR_LOGS_MESSAGE);
                },
                negativeButtonText: I18N.RESTART,
                negativeButtonAction: BaseModule<BackendModule, BackendModel>.Instance.Restart
            );
        }
    }
}
