/*
 * Holds the module's current order, exposes it through read-only properties, and replaces it when
 * the user picks a delivery place, an outlet or a multibrand district. Loading and saving run the
 * base model persistence first and then the orders manager. CompareMenu checks the cart against a
 * menu: GetExistsItems, which uses GetExistsPresentItems for gifts, finds the entries that
 * survive, and GetEntitiesFromDisabledCategories removes those in hidden categories. The result is
 * Good, PositionMissing or CartEmpty. Several members read CurrentOrder without a null check, so
 * an order must exist before they are called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Content;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.SmartLandings;
using SyveTor.Core.Sync;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Feedback;
using SyveTor.Loyalty;
using SyveTor.Offer;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingModule : ControllableModule<DigitalOrderingModule, DigitalOrderingModel,
            DigitalOrderingController, IDigitalOrderingFrontend>,
        ISyncHandler, IDigitalOrderingModuleHandler, ICardHandler, ILoyaltyControllerHandler, IUrlOpenHandler,
        IOfferControllerHandler, IOrderDetails, IRegisterHandler, ISmartLandingsHandler, IPartnerInfoHandler
    {
        /// <summary>
        /// Null when there is no current order; otherwise the menu comes from the order itself.
        /// </summary>
        public DoMenu CurrentMenu => CurrentOrder?.GetMenu();

        public List<DOProcess> Processes => Model.Processes;

        public ReadOnlyCollection<DOPaidOrder> Orders =>
            new ReadOnlyCollection<DOPaidOrder>(OrdersManager.Orders);

        public DeliveryPlaces DeliveryPlaces => Model.DeliveryPlaces;

        public int OutletIdOfLastOrderWithBankCard => Model.OutletIdOfLastOrderWithBankCard;

        public int MaxPresentsCountInOrder => Model.MaxPresentNumberInOrder;

        public DOOrder CurrentOrder => Model.CurrentOrder;

        /// <summary>
        /// Only the first card is used; it is null when the list is empty, which is also when
        /// Enabled is false.
        /// </summary>
        public DigitalOrderingCard Card => Model.DigitalOrderingCards.FirstOrDefault();

        /// <summary>
        /// Обязательно указывать квартиру в адресе доставки
        /// </summary>
        public bool IsRequiredAddressApartment => Engine.Instance.IsFeatureActive("CHECKOUT_INPUT_REQUIRED");

        public bool IsNeedToShowSearchBar => Engine.Instance.IsFeatureActive("SEARCH_IN_THE_DO_MENU");

        /// <summary>
        /// The module counts as enabled only while at least one card exists.
        /// </summary>
        public override bool Enabled => Model.DigitalOrderingCards.Any();

        public OrderRepeater OrderRepeater { get; }

        public IOrdersManager OrdersManager { get; }

        /// <summary>
        /// Comparing with true turns a null anywhere in the chain into false.
        /// </summary>
        public bool IsUpsellItemsNotEmpty =>
            CurrentOrder?.Cart?.UpSellEntities?.Any() == true;
        
        public List<DODistrict> MultibrandDistricts { get; set; }

        /// <summary>
        /// Handed to the current order's cart after every load.
        /// </summary>
        public bool ArePositiveItemsFiltered { get; set; }

        /// <summary>
        /// Builds a default OrdersManager over the given cache controller and hands it to the other
        /// constructor.
        /// </summary>
        public DigitalOrderingModule(ICacheController ordersCacheController) : this(new OrdersManager(ordersCacheController))
        {
        }

        public DigitalOrderingModule(IOrdersManager ordersManager)
        {
            OrdersManager = ordersManager;
            // The repeater gets a back-reference to this module after the orders manager is
            // assigned.
            OrderRepeater = new OrderRepeater(this);
        }

        public override async Task<bool> LoadAsync()
        {
            // The base class loads the model first, so CurrentOrder reflects the loaded state
            // before the filter flag is copied onto its cart.
            var result = await base.LoadAsync();
            await OrdersManager.LoadOrdersAsync();
            if (CurrentOrder != null)
            {
                CurrentOrder.Cart.PositivePriceFilter = ArePositiveItemsFiltered;
            }

            return result;
        }

        public override async Task<bool> SaveAsync()
        {
            // The base result is ignored, so this always reports true once both saves finish.
            await base.SaveAsync();
            await OrdersManager.SaveOrdersAsync();
            return true;
        }

        /// <summary>
        /// The checks run in order and any failure returns false before the cart is touched. Only
        /// when all of them pass are unavailable entities cleared, so this call can change the
        /// cart. For example, a uuid that names no category in the current menu returns false.
        /// </summary>
        public bool CanContinueCurrentOrder(string uuid ="")
        {
            if (CurrentOrder == null)
            {
                return false;
            }

            if (CurrentOrder.Cart.IsExpired())
            {
                return false;
            }

            if (CurrentOrder.OrderType == OrderType.FastOrder)
            {
                return false;
            }

            // A blank uuid skips the category check. A non-blank uuid with no current menu fails
            // it.
            if (!string.IsNullOrWhiteSpace(uuid))
            {
                if (CurrentMenu?.GetCategory(uuid) == null)
                {
                    return false;
                }
            }

            CurrentOrder.Cart.ClearUnavailableEntitiesIfNeeded();
            return !CurrentOrder.Cart.IsEmpty();
        }

        private void SaveOrders()
        {
            // The save is started but not awaited, so this returns at once and does not observe
            // the save's outcome.
            OrdersManager.SaveOrdersAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Текст для ограниченного сообщения
        /// </summary>
        /// <param name="minDoOrderAmount"></param>
        /// <returns></returns>
        public string GetTextForLimitedMessage(decimal minDoOrderAmount)
        {
            // Fills the present-limit template with the amount, formatted by Formatter.
            return string.Format(I18N.MIN_ORDER_AMOUNT_FOR_PRESENT,
                Formatter.FormatAmount(minDoOrderAmount, false));
        }

        /// <summary>
        /// Возвращает текст их позицией в некоторое время
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetAvailabilityText(MenuItem item)
        {
            // парсим, если значение нулевое, то выкидываем отдельное сообщение (время недоступности для данной позиции)
            if (item.AvailabilityIntervalsInfo == null ||
                (item.AvailabilityIntervalsInfo.From == new TimeSpan(0, 0, 0) &&
                 item.AvailabilityIntervalsInfo.To == new TimeSpan(0, 0, 0)))
            {
                return I18N.UNAVAILABLE_TIME_FOR_ITEM;
            }

            // Both bounds use the current time format and go into the template From first, then
            // To.
            var toMessage = LpDateTime.TimeToStringCurrentFormat(item.AvailabilityIntervalsInfo.To);
            var fromMessage = LpDateTime.TimeToStringCurrentFormat(item.AvailabilityIntervalsInfo.From);
            return
                string.Format(I18N.ITEM_AVAILABILITY_TIME, fromMessage,
                    toMessage);
        }

        /// <summary>
        /// Show message about removing positions from cart because of time of an order
        /// </summary>
        /// <returns>Message show must be</returns>
        public bool ShowMessageAboutUnavailablePositionsIfNeeded(out string messageText)
        {
            // ToList takes a snapshot, so the removal loop below does not change the collection it
            // iterates.
            var entitiesToRemove = CurrentOrder.Cart.Entities.Where(i => !i.MenuItem.IsAvailableToOrder())
                .ToList();
            if (entitiesToRemove != null && entitiesToRemove.Count > 0)
            {
                var titles = new List<string>();
                foreach (var item in entitiesToRemove)
                {
                    titles.Add(item.Label);
                }

                var titlesMessage = string.Join(", ", titles);
                // Only the first removed item's end time appears. For example, items ending at
                // 14:00 and 16:30 produce a message that shows 14:00.
                var dateString = entitiesToRemove.FirstOrDefault()?.MenuItem.AvailabilityIntervalsInfo.To
                    .ToString(@"hh\:mm");

                messageText = string.Format(I18N.ITEM_REMOVE_BECAUSE_OF_CHOOSEN_TIME, titlesMessage, dateString);

                // Entities are removed only after the message text has been built from their
                // labels.
                foreach (var item in entitiesToRemove) CurrentOrder.Cart.RemoveCartEntity(item);

                return true;
            }

            // The out parameter must be assigned on every path, so it is set to an empty string
            // when nothing was removed.
            messageText = "";
            return false;
        }

        #region Обработка изменений меню

        /// <summary>
        /// Получение меню
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public DoMenu GetMenu(MenuIdentificator key)
        {
            // Delegates to the DoMenuModule singleton.
            return DoMenuModule.Instance.GetMenu(key);
        }

        /// <summary>
        /// Сравнение меню
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        public MenuCompareResult CompareMenu(DoMenu menu, out string positionTitlesString)
        {
            positionTitlesString = "";
            // A null menu or one with no items gives CartEmpty, and the titles string stays empty.
            if (menu?.MenuItems == null || !menu.MenuItems.Any())
            {
                return MenuCompareResult.CartEmpty;
            }

            var pavailableNumberCount = 0;

            // Non-gift entities count when their menu item Id is in the menu. Gifts count only
            // when their group modifiers also match.
            var existEntities = GetExistsItems(menu);
            pavailableNumberCount += existEntities.Count;

            // Existing entities whose category is absent or not Visible are taken off the count,
            // so an item stays unorderable if its category is hidden.
            var entitiesFromDisabledCategories = GetEntitiesFromDisabledCategories(menu, existEntities);
            pavailableNumberCount -= entitiesFromDisabledCategories.Count;

            // This compares counts, not identities. For example, a cart of 3 with 3 surviving and
            // 0 in hidden categories gives Good.
            if (pavailableNumberCount == CurrentOrder.Cart.Entities.Count)
            {
                return MenuCompareResult.Good;
            }

            var missingItemsTitles = new List<string>();

            foreach (var entity in CurrentOrder.Cart.Entities)
            {
                // True when any surviving entity has the same modifier text, even if it is a
                // different entity.
                var itemWithSameModifiers = existEntities.FirstOrDefault(ei =>
                                                   ei.ModifiersText.Equals(entity.ModifiersText))
                                               != null;

                // An entity is listed when it did not survive, when no survivor shares its
                // modifier text, or when its category is hidden.
                var isMissing = !existEntities.Contains(entity) || !itemWithSameModifiers ||
                        entitiesFromDisabledCategories.Contains(entity);
                if (isMissing)
                {
                    missingItemsTitles.Add(entity.Label);
                }
            }

            positionTitlesString = string.Join(", ", missingItemsTitles);
            // Some but not all entities survive gives PositionMissing; none surviving is reported
            // as CartEmpty.
            if (pavailableNumberCount < CurrentOrder.Cart.Entities.Count && pavailableNumberCount > 0)
            {
                return MenuCompareResult.PositionMissing;
            }

            return MenuCompareResult.CartEmpty;
        }

        /// <summary>
        /// Вычисление позиций, которые есть в корзине и в меню
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        internal List<CartMenuItem> GetExistsItems(DoMenu menu)
        {
            // Gifts are skipped here and added afterwards by GetExistsPresentItems, so they follow
            // the non-gift entries in the result.
            var exists = new List<CartMenuItem>();
            foreach (var entity in CurrentOrder.Cart.Entities)
            {
                if (entity.IsGift)
                {
                    continue;
                }

                // Matching is by menu item Id only; modifiers are not compared in this pass.
                var all = menu.MenuItems.Any(i => i.Id == entity.MenuItem.Id);
                if (all)
                {
                    exists.Add(entity);
                }
            }

            var existPresents = GetExistsPresentItems(menu);
            exists.AddRange(existPresents);

            return exists;
        }

        /// <summary>
        /// Получение существующих подарков
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        private List<CartMenuItem> GetExistsPresentItems(DoMenu menu)
        {
            var existPresents = new List<CartMenuItem>();

            foreach (var entity in CurrentOrder.Cart.Entities.Where(i => i.IsGift))
            {
                var general = entity.MenuItem;
                // A gift entity whose item is not a GiftPosition is never counted as existing.
                if (general is GiftPosition gPosition)
                {
                    var gift = menu.MenuItems.FirstOrDefault(a => a.Id == gPosition.Id);
                    if (gift != null)
                    {
                        // The gift must still be on the menu and must still accept the group
                        // modifiers chosen for it.
                        if (gift.IsContainsGroupModifiers(gPosition.GroupModifiers.ToList()))
                        {
                            existPresents.Add(entity);
                        }
                    }
                }
            }

            return existPresents;
        }

        /// <summary>
        /// Получение позиций корзины из категорий, которых нет в меню или которые скрыты
        /// </summary>
        /// <param name="menu">Меню</param>
        /// <param name="entities">Корзинные позиции</param>
        /// <returns></returns>
        public List<CartMenuItem> GetEntitiesFromDisabledCategories(DoMenu menu, 
                                                                    List<CartMenuItem> entities)
        {
            var entitiesFromDisabledCategories = new List<CartMenuItem>();
            foreach (var entity in entities)
            {
                // The entity's CategoryUuid is looked up among the menu categories. A missing
                // category, or one whose visibility is not Active, counts as disabled.
                var category = menu.Categories.FirstOrDefault(c => c.Id == entity.CategoryUuid);
                var categoryDisabled = category == null || category.Visibility != DoVisibility.Active;
                if (categoryDisabled)
                {
                    entitiesFromDisabledCategories.Add(entity);
                }
            }

            return entitiesFromDisabledCategories;
        }

        #endregion

        public bool IsNeedToShowBottomButton(DOOutlet outlet, bool userWantChangeAddress, bool available)
        {
            // Only the button-visibility result is used; its out reason is discarded.
            var outletIsOpened = outlet.IsOrderingButtonVisible(out _);
            var showAnotherButton = userWantChangeAddress && available;
            // Equivalent to: the outlet is open, and either the user is not changing the address
            // or the new address is available. For example, open, changing and not available gives
            // false.
            return
                (outletIsOpened && !userWantChangeAddress)
                ||
                (outletIsOpened && showAnotherButton);
        }


        /// <summary>
        /// Проверяет, доступен ли процесс заказа для региона
        /// </summary>
        /// <returns></returns>
        public bool IsOrderingAvailable(DoProcessType processType, Place place, out string unavailableReason)
        {
            // Only the districts are needed here, so the matched process is discarded.
            var districts = GetDistrictsByPlaceAndProcessType(processType, place, out _);

            if (districts == null || districts.Count == 0)
            {
                // With no district for the place, the reason text depends on whether pickup is
                // offered as an alternative.
                if (IsPickupAvailable())
                {
                    unavailableReason = I18N.OUT_LOCATION_WITH_PICKUP;
                }
                else
                {
                    unavailableReason = I18N.OUT_LOCATION_WITHOUT_PICKUP;
                }

                return false;
            }

            // For multibrand delivery with several districts, the first district that accepts
            // orders wins. Otherwise errorMessage holds the last district's reason, which is
            // overwritten even when blank. A blank last reason falls through to the generic closed
            // text.
            if (Instance.Controller.IsNeedToShowMultibrand() && processType == DoProcessType.Delivery && districts.Count > 1)
            {
                var errorMessage = "";
                foreach(var singleDistrict in districts)
                {
                    if (singleDistrict.IsOrderingAvailable(out unavailableReason))
                    {
                        return true;
                    }
                    else
                    {
                        errorMessage = unavailableReason;
                    }
                }
                
                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    unavailableReason = errorMessage;
                    return false;
                }
            } else if (districts.FirstOrDefault().IsOrderingAvailable(out unavailableReason)) return true;
            else if (!string.IsNullOrWhiteSpace(unavailableReason)) return false;

            // Fallback text when no district gave a usable reason.
            unavailableReason = I18N.DELIVERY_SERVICE_IS_CLOSED;
            return false;
        }

        /// <summary>
        /// Создание заказа для адреса доставки (place)
        /// </summary>
        /// <param name="place"></param>
        /// <returns></returns>
        public bool CreateOrder(DoProcessType processType, Place place, out string unavailableReason, int districtId = 0)
        {
            // The matched process is kept because its Id identifies both the existing order and
            // the new one.
            var districts = GetDistrictsByPlaceAndProcessType(processType, place, out var process);

            if (districts == null || districts.Count == 0)
            {
                LpLogger.LOG_W("Region for place which was selected is null " + place.Address, null);
                unavailableReason = I18N.DELIVERY_SERVICE_IS_CLOSED;
                return false;
            }

            // A districtId of 0 (or the controller's -1) means none was chosen, so the first
            // district returned for the place is used.
            var distId = districtId <= 0 ? districts.FirstOrDefault().Id : districtId;

            if (Controller != null)
            {
                if (Controller.IsNeedToShowMultibrand() && processType == DoProcessType.Delivery)
                {
                    // The district list is stored for a later brand choice only in multibrand
                    // delivery; otherwise the earlier value is left as it was.
                    MultibrandDistricts = new List<DODistrict>(districts);
                }
            }

            if (CurrentOrder != null)
            {
                // With the same process and district, the existing order and its cart are kept and
                // only the place and address change. The place is not added to DeliveryPlaces on
                // this path.
                if (CurrentOrder.Process.Id == process.Id && CurrentOrder.SelectedRegionId == distId)
                {
                    CurrentOrder.DeliveryPlace = place;
                    CurrentOrder.Address = place.Address;
                    unavailableReason = null;
                    return true;
                }
            }

            // The default tip is taken from the first district returned, whichever district id was
            // chosen.
            var newOrder = new DOOrder(process.Id, place, distId)
            {
                SelectedTipPercent = districts.FirstOrDefault().DefaultTip
            };

            // Assigning a new order replaces the previous order together with its cart.
            Model.CurrentOrder = newOrder;
            Model.CurrentOrder.InitOrderDateTime();

            // The place is marked temporary and appended to the delivery places list.
            place.IsTemporary = true;
            DeliveryPlaces.AddLast(place);
            unavailableReason = null;
            return true;
        }

        /// <summary>
        /// Создание заказа для ресторана
        /// </summary>
        /// <param name="process"></param>
        /// <param name="outletId"></param>
        /// <returns></returns>
        public bool CreateOrder(DOProcess process, int outletId, out string unavailableReason,
            OrderType orderType = OrderType.Default, string tableNumber = null)
        {
            // The outlet is looked up only within the given process. A missing or unavailable
            // outlet returns the area-unavailable reason.
            var outlet = process.Outlets.FirstOrDefault(o => o.Id == outletId);

            if (outlet == null || !outlet.IsAvailable)
            {
                var reason = I18N.ORDERING_NOT_AVAILABLE_THIS_AREA;
                unavailableReason = reason;
                return false;
            }

            // A new order is made only when the outlet or the process differs. Otherwise the
            // existing order and cart stay, and orderType is not applied to them.
            if (CurrentOrder == null || CurrentOrder.OutletId != outletId ||
                CurrentOrder.Process.Id != process.Id)
            {
                var newOrder = new DOOrder(process.Id, outletId)
                {
                    Address = outlet.Name + "\n" + outlet.Address,
                    SelectedTipPercent = outlet.DefaultTip,
                    OrderType = orderType
                };
                Model.CurrentOrder = newOrder;
            }

            // The order date and time are reinitialised whether the order is new or kept.
            Model.CurrentOrder.InitOrderDateTime();
            // A null table number leaves any previously scanned number on the order.
            if (tableNumber != null)
            {
                Model.CurrentOrder.ScannedTableNumber = tableNumber;
            }

            unavailableReason = "";
            return true;
        }
        
        /// <summary>
        /// Needs an existing order, because the new order reuses its delivery place.
        /// </summary>
        public async Task CreateMultibrandOrder(DODistrict multibrandDistrict)
        {
            if (CurrentOrder == null)
            {
                LpLogger.LOG_W("CreateMultibrandOrder CurrentOrder = null", null);
                return;
            }

            // Picking the district already in use only refreshes and shows the menu.
            if (CurrentOrder.Process.Id == multibrandDistrict.ProcessId && CurrentOrder.SelectedRegionId == multibrandDistrict.Id)
            {
                await Controller.UpdateAndShowMenu();
                return;
            }
            
            // A non-empty cart needs confirmation, and the new order is created only in the OK
            // callback. The method returns without waiting for the user, and cancel does nothing
            // because its action is null.
            if (!CurrentOrder.Cart.IsEmpty())
            {
                Controller.CreateOkCancelMessage(I18N.ORDERS_HISTORY_REMOVE_CURRENT_ORDER,
                    async () =>
                    {
                        await CreateOrderAndShowMenuScreen(CurrentOrder.DeliveryPlace, multibrandDistrict);
                    }, null);
            }
            else
            {
                await CreateOrderAndShowMenuScreen(CurrentOrder.DeliveryPlace, multibrandDistrict);
            }
        }

        private async Task CreateOrderAndShowMenuScreen(Place place, DODistrict multibrandDistrict)
        {
            // Mirrors the place-based CreateOrder, but the process, district and tip all come from
            // the chosen multibrand district.
            var newOrder = new DOOrder(multibrandDistrict.ProcessId, place, multibrandDistrict.Id)
            {
                SelectedTipPercent = multibrandDistrict.DefaultTip
            };

            Model.CurrentOrder = newOrder;
            Model.CurrentOrder.InitOrderDateTime();

            place.IsTemporary = true;
            DeliveryPlaces.AddLast(place);
            // The menu is refreshed only after the new order has replaced the old one.
            await Controller.UpdateAndShowMenu();
        }
    }
}
