/*
 * Declares the contract that the backend module's platform frontend implements. It covers
 * navigation between the splash, slideshow, authorization, main, section, settings and debug
 * screens, clearing the cache and logging out. It also stores, reads and deletes the client id in
 * the keychain and reports the current screen type.
 */
using SyveTor.Content.Actions;
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Partner.Model;
using System;

namespace SyveTor.Backend
{
    public interface IBackendFrontend : IModuleFrontend
    {
        void OpenCheckConnectionSettings();

        void ShowSlideshowScreen();

        void ShowSplashScreen();

        void ShowAuthorizationScreen();

        void ShowAuthorizationScreenFromSideBar();

        /// <summary>
        /// The caller passes a completion callback to be run by the frontend implementation.
        /// </summary>
        void ShowMainScreen(Action completion);

        void ShowSectionScreen(ShowSectionAction section);

        void ShowSettingsScreen();

        void ShowNotificationsSettingsScreen();

        void ShowDebugScreen();

        void UpdateMainScreen();

        void ClearCache();

        void ProceedLaunchApp();

        void SetRtlForAppIfNeeded();

        /// <summary>
        /// Logout takes the authorization type and returns a success flag to the caller.
        /// </summary>
        bool Logout(LpAuthorizationType type);

        string TryGetClientIdFromKeychain();

        void SaveClientIdToKeychain(string clientId);

        void DeleteClientIdFromKeychain();

        void CopyPublicId(string clientId);

        ApplicationScreenType ApplicationScreenType { get; }
    }
}
