/*
 * Answers the module's queries about ordering processes, their zones (delivery districts and
 * outlets), the cart, order history and search. GetAvailableProcesses filters the shared Processes
 * collection and then lets the Controller narrow it further, and the pickup and eat-in lookups
 * build on that result. The zone helpers collect districts or outlets for a process type, and the
 * nearest-outlet and preselected-outlet helpers read from them. The cart listing folds repeated
 * subscription gifts into counted lines, order history reloads through OrdersManager before
 * reading Orders, and the search helpers match outlets and menu items by case-insensitive
 * substring.
 */
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.SmartLandings;
using SyveTor.Core.Sync;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Feedback;
using SyveTor.Images.Utils;
using SyveTor.Languages;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using SyveTor.Offer;
using SyveTor.Partner;
using SyveTor.Payment;
using SyveTor.Texts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Content;
using OrderStatus = SyveTor.DigitalOrdering.Model.OrderStatus;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingModule :
        ControllableModule<DigitalOrderingModule, DigitalOrderingModel, DigitalOrderingController,
            IDigitalOrderingFrontend>,
        ISyncHandler, IDigitalOrderingModuleHandler, ICardHandler, ILoyaltyControllerHandler,
        IUrlOpenHandler, IOfferControllerHandler, IOrderDetails, IRegisterHandler, ISmartLandingsHandler,
        IPartnerInfoHandler
    {
        public List<DOProcess> GetAvailableProcesses()
        {
            // When this flag is true, a pickup process stays listed even if all its outlets are
            // unavailable, as long as at least one outlet exists and is not hidden on the map.
            var shouldShowProcess = PartnerModule.Instance.ShouldShowNotWorkingProcess();
            var procs = new List<DOProcess>();
            foreach (var proc in Processes)
            {
                // The duplicate check runs against processes already accepted, so if the first
                // process of a type fails the checks below, a later process of the same type can
                // still be added.
                if (procs.Any(arg => arg.Type == proc.Type))
                {
                    continue;
                }

                // All() is true for an empty district list, so a delivery or catering process with
                // no districts is dropped as well.
                if (proc.Type.IsDeliveryOrCatering())
                {
                    //Если пустой список доступных районов, то на доставку не зайти.
                    if (proc.Districts.All(d => d.AssociatedOutlet == null))
                    {
                        LpLogger.LOG_I($"{proc} without working districts.");
                        continue;
                    }
                }

                // An outlet counts as unusable when it is null or hidden on the map, or when it is
                // unavailable and the pickup exception does not apply; the process is dropped only
                // if every outlet is unusable, or if it has none. Example: a pickup process with
                // one visible but unavailable outlet is kept when shouldShowProcess is true and
                // dropped when it is false.
                if (!proc.Type.IsDeliveryOrCatering() && proc.Outlets.All(o => (!o.IsAvailable && !(shouldShowProcess && proc.Type == DoProcessType.PickUp) || (o.Outlet == null || o.Outlet.IsHiddenOnMap))))
                {
                    LpLogger.LOG_I($"{proc} without working outlets.");
                    continue;
                }

                procs.Add(proc);
            }

            // With no Controller, the locally filtered list is returned as it is; otherwise the
            // present filter runs first and the CTA filter second.
            var availableProcesses = Controller?.ExcludeUnavailableProcessesForPresent(procs) ?? procs;

            return Controller?.ExcludeUnavailableProcessesForCta(availableProcesses) ?? availableProcesses;
        }

        public IEnumerable<CartMenuItem> GetCartItemsList()
        {
            if (CurrentOrder == null)
            {
                return new List<CartMenuItem>();
            }

            // Copies the entities into a new list, so the subscription merge below does not touch
            // the cart's own collection.
            var cartItems = new List<CartMenuItem>();

            foreach (var item in CurrentOrder.Cart.Entities)
            {
                cartItems.Add(item);
            }

            if (IsContainsSubscriptionItems())
            {
                // Subscription gifts are grouped by label, group-modifier count, modifiers text
                // and formatted price, so gifts that differ in any of these stay on separate
                // lines.
                var subscriptionPresents =
                    cartItems.Where(a => a.MenuItem is GiftPosition && (a.MenuItem as GiftPosition).LinkedPresent.IsSubscriptionItem)
                        .GroupBy(p => new
                        {
                            p.MenuItem.BaseData.Label,
                            p.MenuItem.GroupModifiers.Count,
                            p.ModifiersText,
                            p.MenuItem.FormattedPrice
                        }).Select(grp => grp.ToList()).ToList();

                foreach (var items in subscriptionPresents)
                {
                    var tempItem = items.FirstOrDefault();
                    var newCartItem = new CartMenuItem(tempItem.MenuItem);
                    foreach (var item in items)
                    {
                        var itemToDelete = new CartMenuItem(item.MenuItem);
                        cartItems.Remove(itemToDelete);
                    }

                    // The merged line takes the first item's group modifiers and counts the whole
                    // group. Example: three identical subscription gifts become one line with
                    // Count 3.
                    newCartItem.CartGroupModifiers = tempItem.CartGroupModifiers;
                    newCartItem.Count = items.Count;
                    cartItems.Add(newCartItem);
                }
            }

            return cartItems;
        }

        public List<CartMenuItem> GetUpsellItemsList()
        {
            if (CurrentOrder != null)
            {
                // Returns the cart's own upsell list rather than a copy, so changes made by the
                // caller show up in the cart.
                return CurrentOrder.Cart.UpSellEntities;
            }

            return new List<CartMenuItem>();
        }

        public DOProcess GetPickUProcess()
        {
            // Each call recomputes GetAvailableProcesses, so the result follows the same partner
            // and controller filtering.
            return GetAvailableProcesses().FirstOrDefault(p => p.Type == DoProcessType.PickUp);
        }

        public DOProcess GetEatInProcess()
        {
            return GetAvailableProcesses().FirstOrDefault(p => p.Type == DoProcessType.EatIn);
        }

        public bool IsPickupAvailable()
        {
            return GetPickUProcess() != null;
        }

        public void DeleteAllCreatedOrders()
        {
            this.Model.CurrentOrder = null;
        }

        /// <summary>
        /// Keeps the smallest non-empty match set across all suggestions, and on a tie the earlier
        /// one wins. Example: "main" matching 5 outlets and "main st" matching 2 gives the 2. If
        /// nothing matches, the result is empty.
        /// </summary>
        public IList<DOOutlet> FindOutletBySuggestions(IList<string> suggestions, IList<DOOutlet> outlets)
        {
            List<DOOutlet> result = new List<DOOutlet>();
            foreach (string suggestion in suggestions)
            {
                List<DOOutlet> newResult = SearchByOutlets(suggestion, outlets);
                if (newResult.Count > 0)
                {
                    if (result.Count == 0)
                    {
                        result = newResult;
                    }
                    else
                    {
                        if (newResult.Count < result.Count)
                        {
                            result = newResult;
                        }
                    }
                }
            }

            return result;
        }

        //выбираем тип по переданному id зоны
        public IEnumerable<IGrouping<DOProcess, BaseDOZone>> GetGroupedZoneByProcess(int zoneId)
        {
            // Pairs each process with each of its zones and keeps only pairs whose zone has the
            // given id, so a process appears only if it owns such a zone.
            return Processes.SelectMany(p => p.Zones, (p, z) => new
            {
                p,
                z
            }).Where(a => a.z.Id == zoneId).GroupBy(a => a.p, a => a.z);
        }

        /// <summary>
        /// Returns null, not an empty list, both when place is null and when no process of the type
        /// has districts for the place. The first process with a match wins and is reported through
        /// process.
        /// </summary>
        public List<DODistrict> GetDistrictsByPlaceAndProcessType(DoProcessType type, Place place, out DOProcess process)
        {
            process = null;
            if (place == null)
            {
                return null;
            }

            var processByType = Processes.Where(arg => arg.Type == type);
            var result = new List<DODistrict>();
            foreach (var curProcess in processByType)
            {
                result = DeliveryPlaces.GetDistrictForPlace(curProcess.Districts, place);
                if (result.Count > 0)
                {
                    process = curProcess;
                    return result;
                }
            }

            process = null;
            return null;
        }

        /// <summary>
        /// Scans processes of the given type in order and returns the first outlet with the id,
        /// along with the process that owns it.
        /// </summary>
        public DOOutlet GetOutletByIdAndProcessType(DoProcessType type, int outletId, out DOProcess process)
        {
            foreach (var curProcess in Processes.Where(process1 => process1.Type == type))
            {
                var result = curProcess.Outlets.FirstOrDefault((outlet) => outlet.Id == outletId);
                if (result != null)
                {
                    process = curProcess;
                    return result;
                }
            }

            process = null;
            return null;
        }

        /// <summary>
        /// Merges zones from every process of the type and removes duplicates by Id. A replacement
        /// is removed and added again, so it moves to the end of the list.
        /// </summary>
        public List<T> GetZonesByProcessType<T>(DoProcessType type) where T : BaseDOZone
        {
            var processByType = Processes.Where(arg => arg.Type == type);
            var zones = new List<T>();
            foreach (var curProcess in processByType)
            {
                if (type.IsDeliveryOrCatering())
                {
                    foreach (var district in curProcess.Districts)
                    {
                        if (zones.FirstOrDefault(arg => arg.Id == district.Id) is DODistrict sameDistrict)
                        {
                            // Between duplicate districts, the one with an associated outlet is
                            // kept.
                            if (district.AssociatedOutlet != null && sameDistrict.AssociatedOutlet == null)
                            {
                                zones.Remove(sameDistrict as T);

                                zones.Add(district as T);
                            }
                        }
                        else
                        {
                            zones.Add(district as T);
                        }
                    }
                }
                else
                {
                    foreach (var outlet in curProcess.Outlets)
                    {
                        // Outlets without outlet data or hidden on the map are never collected;
                        // among duplicates, an available one replaces an unavailable one.
                        if (outlet.Outlet != null && !outlet.Outlet.IsHiddenOnMap)
                        {
                            if (zones.FirstOrDefault(arg => arg.Id == outlet.Id) is DOOutlet sameOutlet)
                            {
                                if (outlet.IsAvailable == true && sameOutlet.IsAvailable == false)
                                {
                                    zones.Remove(sameOutlet as T);

                                    zones.Add(outlet as T);
                                }
                            }
                            else
                            {
                                zones.Add(outlet as T);
                            }
                        }
                    }
                }
            }

            return zones;
        }


        public DOOutlet GetNearestOutletInRadius(DoProcessType type,
            double curLatitude, double curLongitude)
        {
            // Returns no nearest outlet when a Controller exists and the partner wants every
            // outlet shown on the map.
            if (Controller != null && PartnerModule.Instance.IsNeedToShowAllOfOutletsOnMap())
            {
                return null;
            }

            DOOutlet nearestOutlet = null;

            // Only outlets strictly closer than this distance qualify, and the closest one wins.
            // Example: outlets at 3.2 and 1.5 km give the 1.5 km one, while an outlet at exactly
            // 4.0 km gives null.
            double nearestLocation = 4; // 4 km
            foreach (var zone in GetZonesByProcessType<DOOutlet>(type))
            {
                double currentDistance = Distance.CoordinatesToKilometers(curLatitude, curLongitude,
                    zone.Latitude, zone.Longitude);
                if (currentDistance < nearestLocation)
                {
                    nearestLocation = currentDistance;
                    nearestOutlet = zone;
                }
            }

            return nearestOutlet;
        }

        //Checking contains subscription list in cart present item
        private bool IsContainsSubscriptionItems()
        {
            // A missing order or cart means there is nothing to merge, so the cart listing skips
            // grouping.
            if (CurrentOrder == null || CurrentOrder.Cart == null)
            {
                return false;
            }
            foreach (var item in CurrentOrder.Cart.Entities)
            {
                if (item.MenuItem is GiftPosition cartPresent)
                {
                    if (cartPresent.LinkedPresent.IsSubscriptionItem)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public async Task<List<DOPaidOrder>> GetOrdersHistoryAsync()
        {
            // Orders are reloaded before reading, and null entries are filtered out of the result.
            await OrdersManager.LoadOrdersAsync();
            return Orders.Where(p => p != null).ToList();
        }

        public List<DOPaidOrder> GetOrdersHistory()
        {
            // Synchronous variant: runs the load on the thread pool and blocks the caller until it
            // finishes.
            Task.Run(async () => { await OrdersManager.LoadOrdersAsync(); }).Wait();
            return Orders.Where(p => p != null).ToList();
        }

        public List<DOPaidOrder> GetIncompletedOrders()
        {
            // Reads Orders as currently loaded without reloading; null entries are skipped by the
            // null-conditional check.
            return Orders.Where(p => p?.OrderStatus == OrderStatus.Processing).ToList();
        }

        public DOOutlet GetPreselectedWorkedOutlet(DoProcessType type)
        {
            if (Controller != null && PartnerModule.Instance.IsNeedToShowAllOfOutletsOnMap())
            {
                return null;
            }

            var zonesByProcessType = GetZonesByProcessType<DOOutlet>(type);

            // The most recent order is the one with the highest OrderId, and a null Orders
            // collection just skips this step.
            var lastOrder = Orders?.OrderByDescending(i => i.OrderId).FirstOrDefault();
            if (lastOrder != null)
            {
                // Preference order is: the outlet of the last order if it is available, then the
                // only outlet of the type (even if unavailable), then the only available outlet,
                // and otherwise null. Example: with three outlets, one of them available, and the
                // last order's outlet unavailable, the available one is returned.
                var lastUsedOutlet = zonesByProcessType.FirstOrDefault(arg => arg.Id == lastOrder.OutletId);

                if (lastUsedOutlet != null && lastUsedOutlet.IsAvailable)
                {
                    return lastUsedOutlet;
                }
            }

            if (zonesByProcessType.Count == 1)
            {
                return zonesByProcessType[0];
            }

            if (zonesByProcessType.Count > 0)
            {
                var availableOutlets = zonesByProcessType.Where(o => o.IsAvailable).ToList();
                if (availableOutlets.Count() == 1)
                {
                    return availableOutlets[0];
                }
            }

            return null;
        }

        public List<DOOutlet> SearchByOutlets(string text, IList<DOOutlet> proutlets)
        {
            List<DOOutlet> outlets = new List<DOOutlet>();
            foreach (DOOutlet zone in proutlets)
            {
                // Matches the lowercased text against the lowercased name or address, so "Main"
                // finds "main street".
                if (zone.Name.ToLower().Contains(text.ToLower()) ||
                    zone.Address.ToLower().Contains(text.ToLower()))
                {
                    outlets.Add(zone);
                }
            }

            return outlets;
        }

        public List<MenuItem> SearchByMenuElements(string text)
        {
            List<MenuItem> menuItems = new List<MenuItem>();
            // Queries shorter than three characters return an empty list without touching the menu
            // or the loading indicator.
            if (text.Length < 3)
            {
                return menuItems;
            }

            // Items come from the full menu, but visibility is checked against CurrentMenu, so an
            // item whose category is missing there is skipped.
            var menu = CurrentOrder.GetMenu(null);
            var sequence = menu.MenuItems;
            Controller.ShowLoadingIndicator(I18N.LOADING);
            foreach (MenuItem item in sequence)
            {
                Category visibleCategory = CurrentMenu?.GetCategory(item.GetCategoryId());
                if (visibleCategory != null && visibleCategory.IsVisible() && item.IsVisible() &&
                    item.Label.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    menuItems.Add(item);
                }

            }
            // Hides the loading indicator shown before the loop; it is reached only if the loop
            // completes without an exception.
            Controller.HideLoadingIndicator();
            return menuItems;
        }
    }
}
