/*
 * Loads the current order's menu from the menu server with a GET, writes it into the order's menu
 * object and then saves the module. The constructor decides once, from the stored menu's
 * LastModified, whether the full menu or only changes are requested, and that flag drives both
 * RequestName and the menuVersion query. ParseAndApply fills the menu under a lock and rebuilds
 * gifts and images after the data is set.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks.V2
{
    public class MenuTask : BaseDoTask
    {
        /// <summary>
        /// The flag is fixed at construction, so only a new task notices a LastModified stored by
        /// an earlier response.
        /// </summary>
        private readonly bool _changesRequest;
        public override string RequestName
        {
            get => "menu" + (_changesRequest ? "/changes" : "");
        }

        public MenuTask() : base(System.Net.Http.HttpMethod.Get)
        {
            var doPartnerSettings = DigitalOrderingModule.Instance.CurrentOrder;
            // A menu never loaded has LastModified equal to default(DateTime), so the first
            // request is a full one. Once ParseAndApply stores lastModified, later tasks ask for
            // changes.
            _changesRequest = doPartnerSettings.GetMenu().LastModified != default;
        }

        protected override Dictionary<string, string> GetQueries()
        {
            var queries = new Dictionary<string, string>();
            var currentMenu = DigitalOrderingModule.Instance.CurrentOrder;
            if (_changesRequest)
            {
                // Six fractional digits and the invariant culture keep the version string
                // independent of the device culture.
                queries.Add("menuVersion", currentMenu.GetMenu().LastModified.ToString("yyyy-MM-ddTHH:mm:ss.ffffffZ", System.Globalization.CultureInfo.InvariantCulture));
            }
            
            queries.Add("partnerId", LpBackend.Instance.PartnerId.ToString());

            // Delivery orders are identified by district and other orders by sales outlet.
            if (currentMenu.IsDelivery())
            {
                queries.Add("districtId", currentMenu.SelectedRegionId.ToString());
            }
            else
            {
                queries.Add("salesOutletId", currentMenu.OutletId.ToString());
            }


            queries.Add("orderingProcessId", currentMenu.ProcessId.ToString());
            queries.Add("orderingType", currentMenu.Process.Type.GetQueryName());
            return queries;
        }

        /// <summary>
        /// Overrides the base class, so this GET is sent without authorization.
        /// </summary>
        public override bool IsAuthorizationNeeded()
        {
            return false;
        }

        public override string GenerateRequest()
        {
            return null;
        }
        public override void ParseAndApply(JObject root)
        {
            var menu = DigitalOrderingModule.Instance.CurrentOrder.GetMenu();
            lock (menu)
            {
                // On NOT_MODIFIED the stored menu is kept and only linked gifts are recreated, and
                // Save is skipped.
                if (Response.Code == Core.Tasks.LpResponse.Codes.NOT_MODIFIED)
                {
                    menu.CreateLinkedGifts();
                    return;
                }
                menu.MenuType = MenuType.FromMicroservice;
                menu.Id = root.Value<string>("id");
                menu.LastModified = root.Value<System.DateTime>("lastModified");
                menu.PresentsCategoryId = "GiftCategory";
                menu.MetaData = ((JToken) root).GetObject<MenuMetaData>("metadata");
                var categories = root["categories"];
                if (categories != null)
                {
                    menu.SetCategories(categories.ToObject<List<CategoryData>>());
                }
                var menuItems = root["menuItems"];
                if (menuItems != null)
                {
                    var items = menuItems.ToObject<List<MenuPositionData>>();
                    // Items are read as MenuPositionData, and only MenuItemData instances are
                    // kept.
                    menu.SetMenuItems(items.OfType<MenuItemData>().ToList());
                }
                var modifiers = root["modifiers"];
                if (modifiers != null)
                {
                    var modifierData = modifiers.ToObject<List<ModifierData>>();
                    menu.SetModifiers(modifierData);
                }

                // Gift category, images and linked gifts are built only after categories, items
                // and modifiers are set.
                menu.CreateGiftCategory();
                menu.SetupImages();
                menu.CreateLinkedGifts();
            }
            LpLogger.LOG_I($"TaxIncludedInPrice: {menu.MetaData.MetaDataSettings.TaxIncludedInPrice}");
            
            DigitalOrderingModule.Instance.Save();
        }
    }
}
