/*
 * Module wrapper over the menu cache model that logs how long cache loading and saving take and
 * decides when a menu must be fetched again. Saving first trims the cache to the last used menu,
 * so only that menu is persisted. A refresh is required when the partner module does not need the
 * menu loaded at app start, when the menu differs from the last refreshed one, or when more than
 * five minutes have passed. Callers record a refresh through UpdateLastTimeRefreshedMenu and
 * UpdateLastRefreshedMenuKey.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Partner;
namespace SyveTor.DigitalOrdering
{
    public class DoMenuModule : BaseModule<DoMenuModule, DoMenuModel>
    {
        public DoMenuModule()
        {
        }

        public DateTime GetLastTimeRefreshedMenu => Model.LastTimeRefreshedMenu;

        /// <summary>
        /// Five minutes: a menu with the same key refreshed 4 minutes ago is not refreshed again,
        /// while one refreshed 6 minutes ago is.
        /// </summary>
        private TimeSpan _minTimeToRefreshTheLastRefreshedMenuAgain = new TimeSpan(0, 5, 0);

        public override async Task<bool> LoadAsync()
        {
            var timeBeforeLoadingModuleFromCache = DateTime.Now;
            await base.LoadAsync();
            var diff = DateTime.Now.Subtract(timeBeforeLoadingModuleFromCache);
            LpLogger.LOG_I("Loading from cache (MenusModule) - loaded successfully! ANALYSIS_LOADING_MENUS_MODULE_FROM_CACHE_TIME = " + diff.ToString(@"ss\:ff") + " seconds");
            if (diff.Seconds > 10)
            {
                LpLogger.LOG_W("Loading from cache (MenusModule) - that was too long... ANALYSIS_LOADING_MENUS_MODULE_FROM_CACHE_TIME_TOO_LONG = " + diff.ToString(@"ss\:ff") + " seconds");
            }
            // Returns true whatever the duration was; the timing only affects which log lines are
            // written.
            return true;
        }

        public override async Task<bool> SaveAsync()
        {
            var timeBeforeSavingModuleToCache = DateTime.Now;
            // Runs before base.SaveAsync so that menus other than the last used one are dropped
            // from memory and never written to the cache.
            DeleteAllMenusExceptLastUsed();
            await base.SaveAsync();
            var diff = DateTime.Now.Subtract(timeBeforeSavingModuleToCache);
            LpLogger.LOG_I("ANALYSIS_SAVING_MENU_TO_CACHE time = " + diff.ToString(@"ss\:ff") + " seconds");
            if (diff.Seconds > 10)
            {
                LpLogger.LOG_W("ANALYSIS_SAVING_MENU_TO_CACHE time = " + diff.ToString(@"ss\:ff") + " seconds - too long!");
            }
            return true;
        }

        public bool IsNeedToRefreshTheMenu(DoMenu menu)
        {
            if (!PartnerModule.Instance.IsNeedToLoadMenuWhenAppStarted())
                return true;
            if (menu == null)
            {
                LpLogger.LOG_E("IsNeedToRefreshTheMenu menu == null");
            }
            var passedTimeFromPreviousRefreshing = DateTime.Now - Model.LastTimeRefreshedMenu;
            if (Model.LastRefreshedMenuKey != menu.MenuIdentificator
                || passedTimeFromPreviousRefreshing > _minTimeToRefreshTheLastRefreshedMenuAgain
            )
                return true;
            return false;
        }

        public void UpdateLastTimeRefreshedMenu(DateTime dateTime)
        {
            Model.LastTimeRefreshedMenu = dateTime;
        }

        public void UpdateLastRefreshedMenuKey(MenuIdentificator key)
        {
            Model.LastRefreshedMenuKey = key;
        }

        public void DeleteAllMenusExceptLastUsed()
        {
            Model.DeleteAllMenusExceptLastUsed();
        }

        public DoMenu GetMenu(MenuIdentificator key)
        {
            return Model.GetMenu(key);
        }

    }
}
