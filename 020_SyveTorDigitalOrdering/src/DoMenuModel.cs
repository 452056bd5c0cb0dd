/*
 * Serializable cache model that keeps one menu per identifier and tracks which key was used last
 * and which was refreshed last. GetMenu returns the stored menu, or creates, stores and returns a
 * new one for an unknown key, and marks the key as last used either way.
 * DeleteAllMenusExceptLastUsed then trims the store down to that one menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class DoMenuModel : IModuleModel
    {
        private readonly Dictionary<MenuIdentificator, DoMenu> _menus = new Dictionary<MenuIdentificator, DoMenu>();
        public int CacheVersion => 20;
        public DateTime LastTimeRefreshedMenu { get; set; }
        public MenuIdentificator LastRefreshedMenuKey { get; set; }
        private MenuIdentificator LastUsedMenuKey { get; set; }

        public DoMenu GetMenu(MenuIdentificator key)
        {
            if (_menus.ContainsKey(key))
            {
                LastUsedMenuKey = key;
                return _menus[key];
            }
            LpLogger.LOG_I($"GetMenu - Haven't found menu for the key. Adding new menu: {key}");
            var doMenu = new DoMenu(key);
            _menus[key] = doMenu;
            LastUsedMenuKey = key;
            return doMenu;
        }

        public void DeleteAllMenusExceptLastUsed()
        {
            LpLogger.LOG_I($"Saving to cache (MenusModule) - Removing all menus except last used (LastUsedMenuKey = {LastUsedMenuKey})");
            // ToList copies the matching pairs first, because removing entries while enumerating
            // the dictionary itself would throw; with menus A and B and B last used, only A is
            // removed.
            foreach (var keyValuePair in _menus.Where(keyValuePair => keyValuePair.Key != LastUsedMenuKey).ToList())
            {
                LpLogger.LOG_I($"Saving to cache (MenusModule) - Removing menu with the key={keyValuePair.Key}");
                _menus.Remove(keyValuePair.Key);
            }
        }

    }
}
