/*
 * Fills a stored menu from the menu JSON reply and logs how long each stage took. The target menu
 * is picked by ChangedOutletId, which MenuRequest set on the same current order. Zero means the
 * default menu; any other value selects the menu identified by that zone plus the order's process
 * id and type. Stages run in a fixed order: header fields, categories, items, availability
 * intervals, modifiers, minimal prices, then the root gift category and images.
 */
using SyveTor.Core;
using System;
using System.Collections.Generic;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Text;
using SyveTor.DigitalOrdering.Model.Menu.Data;

namespace SyveTor.DigitalOrdering.Tasks
{
    public class MenuResponse : BaseLpJsonResponse
    {
        protected override void ParseJson(JObject root)
        {
            StringBuilder sb = new StringBuilder("(MenuAnalys)");
            // timeUp marks the start of the whole parse, and timeInternal is reset before each
            // stage. Each log line therefore shows one stage, and the last line shows the total.
            DateTime timeUp = DateTime.Now;

            DOOrder currentOrder = DigitalOrderingModule.Instance.CurrentOrder;

            Model.Menu.DoMenu menu;
            if (currentOrder.ChangedOutletId != default(int))
            {
                var identificator = new MenuIdentificator(currentOrder.ChangedOutletId, currentOrder.ProcessId, currentOrder.Process.Type);
                menu = currentOrder.GetMenu(identificator);
            }
            else
            {
                menu = currentOrder.GetMenu();
            }

            menu.Id = root.Value<string>("id");
            // This is the value MenuRequest checks. If it comes back as the DateTime default, the
            // next default-menu request is a full one rather than a "/changes" one.
            menu.LastModified = root.Value<DateTime>("lastModified");
            menu.MetaData = root.GetObject<MenuMetaData>("metadata", null);

            DateTime timeInternal = DateTime.Now;
            // A missing key skips the setter, so the menu keeps whatever categories it held
            // before. Items and modifiers below behave the same way.
            var categoriesJson = root["categories"];
            if (categoriesJson != null)
            {
                menu.SetCategories(categoriesJson.ToObject<List<CategoryData>>());
            }
            TimeSpan timeLoadCat = DateTime.Now - timeInternal;
            sb.AppendLine().Append($"Categories (msec): {timeLoadCat.TotalMilliseconds}; ");

            timeInternal = DateTime.Now;
            var menuItemsJson = root["menuItems"];
            if (menuItemsJson != null)
            {
                var positions = menuItemsJson.ToObject<List<MenuPositionData>>();
                // Positions are deserialised as the base type, and only the MenuItemData entries
                // are passed on. Any other kind of position is dropped here.
                menu.SetMenuItems(positions.OfType<MenuItemData>().ToList());
            }
            TimeSpan timeLoadItem = DateTime.Now - timeInternal;
            sb.AppendLine().Append($"MenuItems (msec): {timeLoadItem.TotalMilliseconds}; ");

            timeInternal = DateTime.Now;
            // Both interval passes run after categories and items have been stored, with the
            // category-based pass first.
            menu.SetAvailabilityIntervalsForMenuItemsByCategory();
            menu.SetAvailabilityIntervalsForMenuItems();
            TimeSpan timeLoadInter = DateTime.Now - timeInternal;
            sb.AppendLine().Append($"AvailabilityIntervals (msec): {timeLoadInter.TotalMilliseconds}; ");

            timeInternal = DateTime.Now;
            var modifiersJson = root["modifiers"];
            if (modifiersJson != null)
            {
                var modifiers = modifiersJson.ToObject<List<ModifierData>>();
                menu.SetModifiers(modifiers);
            }
            TimeSpan timeLoadMods = DateTime.Now - timeInternal;
            sb.AppendLine().Append($"Modifiers (msec): {timeLoadMods.TotalMilliseconds}; ");

            timeInternal = DateTime.Now;
            // Minimal prices are worked out after modifiers are set, as the last data stage before
            // the gift category and images.
            menu.CalculateItemMinimalPrice();
            TimeSpan timeFormatPrices = DateTime.Now - timeInternal;
            sb.AppendLine().Append($"FormattedPrices (msec): {timeFormatPrices.TotalMilliseconds}; ");

            menu.CreateRootGiftCategory();
            menu.SetupImages();

            TimeSpan timeDown = DateTime.Now - timeUp;
            sb.AppendLine().Append($"Parsing At all (msec): {timeDown.TotalMilliseconds}; ");

            // The whole report goes out as one warning-level log entry, with one line per stage.
            LpLogger.LOG_W(sb.ToString());
        }
    }
}
