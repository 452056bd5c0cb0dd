/*
 * Base for module controllers, giving each one its frontend, model and module plus shared UI and
 * navigation helpers. The frontend comes from the constructor, while the model and module are
 * pushed in by ControllableModule through the internal setters. Message helpers look up an
 * IMessageHandler module on each call; when none is registered they log and run the affirmative
 * action at once, so the caller's flow continues without any dialog. Main-screen helpers likewise
 * resolve IProceedHandler per call and only log a warning when it is absent.
 */
using System;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;

namespace SyveTor.Core.Modules
{
    public abstract class BaseModuleController<TModule, TModel, TFrontend>
        where TModule : IModule
        where TModel : IModuleModel
        where TFrontend : IModuleFrontend
    {
        /// <summary>
        /// Fixed at construction and used directly by the loading indicator, call and exit helpers.
        /// </summary>
        protected TFrontend Frontend { get; }

        protected BaseModuleController(TFrontend frontend)
        {
            Frontend = frontend;
        }

        /// <summary>
        /// Both stay at their default until ControllableModule calls SetController, so code running
        /// earlier sees no model or module.
        /// </summary>
        protected TModel Model { get; private set; }
        protected TModule Module { get; private set; }

        internal void SetModel(TModel model)
        {
            Model = model;
        }

        internal void SetModule(TModule module)
        {
            Module = module;
        }

        public void ShowPopup(string text)
        {
            var messageHandler = Engine.Instance.GetModule<IMessageHandler>();
            // A popup has no callback, so a missing handler only produces the log line.
            if (messageHandler == null)
            {
                LpLogger.LOG_D($"Cannot show popup {text} because no messages module");
                return;
            }

            messageHandler.ShowPopup(text);
        }

        /// <summary>
        /// Without a message handler the button action runs immediately, as if the user had pressed
        /// it.
        /// </summary>
        public void CreateOneButtonMessage(string text, string buttonText, Action action)
        {
            var messageHandler = Engine.Instance.GetModule<IMessageHandler>();
            if (messageHandler == null)
            {
                LpLogger.LOG_D($"Cannot show message {text} because no messages module");
                action?.Invoke();
                return;
            }

            messageHandler.CreateOneButtonMessage(text, buttonText, action);
        }

        public void CreateOkMessage(string text, Action action = null)
        {
            var messageHandler = Engine.Instance.GetModule<IMessageHandler>();
            if (messageHandler == null)
            {
                LpLogger.LOG_D($"Cannot show message {text} because no messages module");
                action?.Invoke();
                return;
            }

            messageHandler.CreateOkMessage(text, action);
        }

        /// <summary>
        /// Without a message handler only okAction runs; cancelAction is never invoked on that
        /// path.
        /// </summary>
        public void CreateOkCancelMessage(string text,
                                          Action okAction,
                                          Action cancelAction = null)
        {
            var messageHandler = Engine.Instance.GetModule<IMessageHandler>();
            if (messageHandler == null)
            {
                LpLogger.LOG_D($"Cannot show message {text} because no messages module");
                okAction?.Invoke();
                return;
            }

            messageHandler.CreateOkCancelMessage(text,
                                                 okAction,
                                                 cancelAction);
        }

        /// <summary>
        /// Without a message handler the positive action runs and the negative one is skipped.
        /// </summary>
        public void CreateTwoButtonsMessage(string text,
                                            string positiveButtonText,
                                            string negativeButtonText,
                                            Action positiveButtonAction = null,
                                            Action negativeButtonAction = null)
        {
            var messageHandler = Engine.Instance.GetModule<IMessageHandler>();
            if (messageHandler == null)
            {
                LpLogger.LOG_D($"Cannot show message {text} because no messages module");
                positiveButtonAction?.Invoke();
                return;
            }

            messageHandler.CreateTwoButtonsMessage(text,
                                                   positiveButtonText,
                                                   negativeButtonText,
                                                   positiveButtonAction,
                                                   negativeButtonAction);
        }

        public void ShowLoadingIndicator(string text, float backgroundAlpha = 1f)
            => Frontend.ShowLoadingIndicator(text, backgroundAlpha);

        public void HideLoadingIndicator() => Frontend.HideLoadingIndicator();

        /// <summary>
        /// Handlers are first asked in turn to claim the URL; the first that returns true stops the
        /// search. If none claims it, every handler's OpenUrl is called, so several may act on the
        /// same URL, and the app's frontend opens it.
        /// </summary>
        public void OpenUrl(string url, bool openInFullBrowser)
        {
            var moduleDelegations = Engine.Instance.GetModules<IUrlOpenHandler>();

            foreach (var urlOpenHandler in moduleDelegations)
            {
                if (urlOpenHandler.OpenUrlHandle(url, openInFullBrowser))
                    return;
            }

            foreach (var urlOpenHandler in moduleDelegations)
            {
                urlOpenHandler.OpenUrl(url, openInFullBrowser);
            }

            // This goes through LpBackend's frontend rather than this controller's Frontend.
            LpBackend.Instance.Frontend.OpenUrl(url, openInFullBrowser);
        }

        public void MakeCall(string phone) => Frontend.MakeCall(phone);

        /// <summary>
        /// DeleteAll finishes before the exit request, so stored data is removed before the
        /// application closes.
        /// </summary>
        public void DeleteAllAndExitApplication()
        {
            Engine.Instance.DeleteAll();
            Frontend.ExitApplication();
        }

        public string GetPublicId() => Engine.Instance.Credentials.PublicId.ToString();

        public void ShowMainScreen()
        {
            // The screen view is recorded before the handler lookup, so it is logged even when no
            // handler can show the screen.
            LpAnalytics.ShowedScreen("main_screen");
            var proceedHandler = Engine.Instance.GetModule<IProceedHandler>();
            if (proceedHandler == null)
            {
                LpLogger.LOG_W("Cannot show main screen because no backend module");
                return;
            }

            proceedHandler.ShowMainScreen();
        }

        public void UpdateMainScreen()
        {
            var proceedHandler = Engine.Instance.GetModule<IProceedHandler>();
            if (proceedHandler == null)
            {
                LpLogger.LOG_W("Cannot load backend module for proceed app");
                return;
            }

            proceedHandler.UpdateMainScreen();
        }

        /// <summary>
        /// This forwards to UpdateProcessesLastLaunchTime on the proceed handler and warns without
        /// it.
        /// </summary>
        public void CleanProcessesUpdateTime()
        {
            var proceedHandler = Engine.Instance.GetModule<IProceedHandler>();
            if (proceedHandler == null)
            {
                LpLogger.LOG_W("Cannot load backend module for update processes last time request");
                return;
            }

            proceedHandler.UpdateProcessesLastLaunchTime();
        }
    }
}
