/*
 * Keeps the lines of the current digital order's cart, a set of upsell suggestions derived from
 * those lines, and a last-change timestamp used to decide expiry. TryAdd checks a candidate line
 * against ordering-zone availability, time windows, loyalty-present rules and modifier
 * requirements; it may move the order time or ask the user to replace presents. AddCartEntity and
 * RemoveCartEntity change the lines and then keep subscription-card presents and upsells in step.
 * Money totals come from MenuPosition lines and point totals from gift lines, and
 * GetFormattedSummary joins them into one display string. Other methods rebuild the cart from a
 * paid order or prune lines the current menu or a precheck no longer accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Texts;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using SyveTor.Partner;
using ModuleExtensions = SyveTor.Partner.Utils.ModuleExtensions;
using SyveTor.Partner.Utils;
namespace SyveTor.DigitalOrdering.Model.Cart
{
	/// <summary>
	/// AddCartEntity, RemoveCartEntity and ClearCart also stamp _lastChangeTimestamp and rebuild
	/// the upsell set; the other methods that remove lines do neither.
	/// </summary>
	[Serializable]
	public class DoCart
	{
		/// <summary>
		/// AddCartEntity re-sorts this list after appending a new line; FillOrdersCartWithPaidOrder
		/// and UpdateDoCart add lines without sorting.
		/// </summary>
		private readonly List<CartMenuItem> _entities = new List<CartMenuItem>();

		/// <summary>
		/// Replaced whole by UpdateUpsellItems after each change it handles; GetUpSellEntities
		/// accepts a null value here.
		/// </summary>
		private HashSet<CartMenuItem> _upSellEntities = new HashSet<CartMenuItem>();

		/// <summary>
		/// Value from LpDateTime.DateTimeTotalMillis, set at construction and on add, remove and
		/// clear; IsExpired compares the current value against it.
		/// </summary>
		private long _lastChangeTimestamp ;


		public string LastCategoryId { get; set; }

		/// <summary>
		/// Whether items with a positive price are filtered; the module's setting, not stored with
		/// the cart.
		/// </summary>
		[field: NonSerialized]
		public bool PositivePriceFilter { get; set; }

		/// <summary>
		/// Returns the live list, so removals made through it skip the timestamp, upsell and
		/// subscription-card updates.
		/// </summary>
		public IList<CartMenuItem> Entities
		{
			get
			{
				return _entities;
			}
		}

		/// <summary>
		/// Each read builds a new list from the set, so changing the returned list leaves the
		/// suggestions untouched.
		/// </summary>
		public List<CartMenuItem> UpSellEntities
		{
			get
			{
				return GetUpSellEntities();
			}
		}

		public DoCart()
		{
			_lastChangeTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
		}

		/// <summary>
		/// Adds up quantities, so two lines with counts 3 and 2 give 5, not 2.
		/// </summary>
		public int ItemCount
		{
			get
			{
				return _entities.Sum(entity => entity.Count);
			}
		}

		public List<CartMenuItem> GetUpSellEntities()
		{
			if (_upSellEntities == null)
			{
				return new List<CartMenuItem>();
			}
			return _upSellEntities.ToList();
		}

		public bool IsEmpty()
		{
			return !_entities.Any();
		}

		/// <summary>
		/// Builds the display total in stages, each able to overwrite the previous text: money
		/// part, discount, points part, empty cart, then a zero fallback. needToShowPointsSym is
		/// true when the result ends in a points amount. Example with payment for presents off: one
		/// MenuPosition line totalling 10 and a gift line worth 50 points gives FormatAmount(10) +
		/// "  +  " + the 50-point string, with the flag true.
		/// </summary>
		public string GetFormattedSummary(out bool needToShowPointsSym)
		{
			var moneySummary = GetMoneySummary();
			var pointsSummary = GetPointsSummary();

			var formattedSummaryResult = string.Empty;
			needToShowPointsSym = false;

			// The money part appears only when at least one MenuPosition line exists. Any gift
			// line adds the separator that the points stage later completes.
			if (_entities.Count(arg => (arg.MenuItem is MenuPosition)) > 0) {
				formattedSummaryResult += Formatter.FormatAmount(moneySummary);
				if (_entities.Count(arg => arg.IsGift) > 0) {
					if (ModuleExtensions.IsNeedToPayForPresents(PartnerModule.Instance))
					{
						// show summary of benefits only with isNeedToPayForBenefits flag
						moneySummary += GetPresentsSummary();
						formattedSummaryResult = Formatter.FormatAmount(moneySummary);
					}
					formattedSummaryResult += "  +  ";
				}
			}

			// The discount applies only when a money part was built. It is taken from
			// moneySummary, which may already include the present price, and clamped: a total of
			// 20 with a computed discount of 25 shows 0.
			if (!string.IsNullOrEmpty(formattedSummaryResult))
			{
				// check discount position
				var discountPosition = _entities.FirstOrDefault(entity => entity.MenuItem is GiftPosition position && position.IsDiscount());
				if (discountPosition != null && !Engine.Instance.IsFeatureActive("DO_NOT_APPLY_DISCOUNTS_TO_COMBO")) {
					var discount = (discountPosition.MenuItem as GiftPosition).GetDiscount();
					moneySummary -= discount.CalculateDiscountForAmount(moneySummary);
					if (moneySummary < 0) {
						moneySummary = 0;
					}
					formattedSummaryResult = Formatter.FormatAmount(moneySummary) + "  +  ";
				}
			}

			// With gift lines but no money text, the result is the present price plus points (flag
			// true) when presents are paid for. Otherwise it is the points string, or I18N.FREE
			// when the points total is zero.
			if (_entities.Count(arg => arg.IsGift) > 0) {
				if (string.IsNullOrWhiteSpace(formattedSummaryResult)) {
					if (ModuleExtensions.IsNeedToPayForPresents(PartnerModule.Instance))
					{
						// show summary of benefits only with isNeedToPayForBenefits flag
						formattedSummaryResult = Formatter.FormatAmount(GetPresentsSummary()) + " + " + GetPointsSummaryString();
						needToShowPointsSym = true;
					}
					else
					{
						needToShowPointsSym = pointsSummary != 0;
						formattedSummaryResult = needToShowPointsSym? GetPointsSummaryString() : I18N.FREE;
					}
				} else {
					formattedSummaryResult += GetPointsSummaryString();
					needToShowPointsSym = true;
				}
			}

			// An empty cart shows the formatted money total, which GetMoneySummary has already
			// clamped to at least zero.
			if (_entities.Count == 0) {
				formattedSummaryResult = Formatter.FormatAmount(moneySummary);
			}

			// Lines whose money and points both sum to zero or less, with no gift line, are shown
			// as a formatted zero.
			if (moneySummary <= 0 && pointsSummary <= 0) {
				if (_entities.Count(arg => arg.IsGift) <= 0) {
					formattedSummaryResult = Formatter.FormatAmount(0);
				}
			}

			return formattedSummaryResult;
		}

		/// <summary>
		/// Adds per-item discounts back onto the money total, e.g. lines totalling 18 after 2 of
		/// item discounts show 20. The result is empty when the cart has no MenuPosition line, or
		/// when a discount gift is present and DO_NOT_APPLY_DISCOUNTS_TO_COMBO is active.
		/// </summary>
		public string GetTotalBeforeDiscount() {
			// check discount position
			var discountPosition = _entities.Any(entity => entity.MenuItem is GiftPosition position && position.IsDiscount());
			if (discountPosition && Engine.Instance.IsFeatureActive("DO_NOT_APPLY_DISCOUNTS_TO_COMBO")) {
				return string.Empty;
			}
			var moneySummary = GetMoneySummary() + GetItemsDiscounts();

			string formattedSummaryResult = string.Empty;
			if (_entities.Count(arg => (arg.MenuItem is MenuPosition)) > 0) {
				formattedSummaryResult += Formatter.FormatAmount(moneySummary);
				if (_entities.Count(arg => arg.IsGift) > 0 && ModuleExtensions.IsNeedToPayForPresents(PartnerModule.Instance)) {
					// show summary of benefits only with isNeedToPayForBenefits flag
					formattedSummaryResult = Formatter.FormatAmount(moneySummary + GetPresentsSummary());
				}
			}
			return formattedSummaryResult;
		}

		/// <summary>
		/// Merges every line that shares the given line's Id and ModifiersText into the first such
		/// line; counts 2 and 3 become one line of 5. With no match the loop does nothing. It does
		/// not stamp the timestamp or rebuild upsells.
		/// </summary>
		public void UpdateEntitiesList(CartMenuItem cartMenuItem)
		{
			var toUpdateEntityIndexes = Entities
				.Where(entity => entity.Id == cartMenuItem.Id && entity.ModifiersText == cartMenuItem.ModifiersText)
				.ToList();

			if (toUpdateEntityIndexes.Count == 1)
			{
				return;
			}

			for (int i = 1; i < toUpdateEntityIndexes.Count; ++i)
			{
				toUpdateEntityIndexes[0].Count += toUpdateEntityIndexes[i].Count;
				toUpdateEntityIndexes[i].Count = 0;
				_entities.Remove(toUpdateEntityIndexes[i]);
			}
		}

		/// <summary>
		/// Checks if current cart is expired
		/// </summary>
		/// <returns>
		/// True - the cart was last changed two or more hours ago
		/// False - cart is kept
		/// </returns>
		public bool IsExpired()
		{
			// 2 * 60 * 60 * 1000 is 7,200,000 ms, i.e. two hours. A clock that has moved back
			// gives a negative difference, so the cart counts as not expired.
			return LpDateTime.DateTimeTotalMillis(LpDateTime.Now) - _lastChangeTimestamp >= 2 * 60 * 60 * 1000;
		}

		/// <summary>
		/// Removes items with availability intervals that are not available to order now.
		/// </summary>
		public void ClearUnavailableEntitiesIfNeeded()
		{
			// Only lines that have availability intervals are checked. The matches are copied with
			// ToList first, so removing them does not disturb the enumeration.
			var itemsToRemove = _entities.Where(mi => 
				mi.AvailabilityIntervalsInfo != null && !mi.MenuItem.IsAvailableToOrder()).ToList();

			foreach (var itemsToRemoveItem in itemsToRemove)
			{
				_entities.Remove(itemsToRemoveItem);
			}
		}

		/// <summary>
		/// Subscription-card presents held by gift lines are not handed back here, unlike
		/// RemoveCartEntity; the upsell rebuild leaves an empty set.
		/// </summary>
		public void ClearCart()
		{
			_entities.Clear();
			_lastChangeTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
			UpdateUpsellItems();
		}

		/// <summary>
		/// Performs no validation; callers use TryAdd for that. A matching line (see IsSameItem)
		/// takes the added quantity; otherwise the line is appended and the list re-sorted.
		/// UpdateSubCards receives the incoming item even when it was merged.
		/// </summary>
		public void AddCartEntity(CartMenuItem item)
		{
			LpLogger.LOG_I("Add to cart item: " + item.Label + " (" + item.Id + ")");

			CartMenuItem existingEntity;
			if (IsSameItem(item, out existingEntity))
			{
				existingEntity.Count += item.Count;
			}
			else
			{
				_entities.Add(item);
				_entities.Sort();
			}
			UpdateSubCards(item, isAddToCart: true);
			UpdateUpsellItems();
			_lastChangeTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
		}

		/// <summary>
		/// Gives a gift line's present back to its subscription card (if it is not there already).
		/// </summary>
		public void RestoreSubscriptionPresent(CartMenuItem item) => UpdateSubCards(item, isAddToCart: false);

		/// <summary>
		/// Only gift lines whose GiftPosition has a linked present are affected. The subscription
		/// card is the one whose Uuid equals the present's PreviewText. Adding takes the present
		/// off the card; restoring puts it back when no present with its Id is on the card. Either
		/// change is saved through LoyaltyModule.
		/// </summary>
		private void UpdateSubCards(CartMenuItem item, bool isAddToCart)
		{
			if (item.MenuItem is not GiftPosition { LinkedPresent: { } present })
			{
				return;
			}
			
			var subCard = LoyaltyModule.Instance.SubscriptionCards.FirstOrDefault(sc => sc.Uuid == present.PreviewText);
			if (subCard != null)
			{
				if (isAddToCart)
				{
					foreach (var presentIter in subCard.Presents)
					{
						if (present == presentIter)
						{
							// RemoveAll changes the list being enumerated, so the immediate return
							// is required; continuing the foreach would throw
							// InvalidOperationException.
							subCard.Presents.RemoveAll(c => c.Id == present.Id);
							LoyaltyModule.Instance.Save();
							return;
						}
					}
				}
				else
				{
					// Check if the present still exist in subCard
					if (subCard.Presents.FirstOrDefault(p => p.Id == present.Id) == null)
					{
						subCard.Presents.Add(present);
						LoyaltyModule.Instance.Save();		
					}
				}
			}
		}
		
				/// <summary>
		/// Removes cartEntity from the cart
		/// </summary>
		public void RemoveCartEntity(CartMenuItem item)
        {
			// The analytics event, timestamp, upsell rebuild and present return all run even if
			// the item was not in the list, since the result of Remove is ignored.
			_entities.Remove(item);
			LpAnalytics.TrackRemoveFromCart(item.GetTotalPrice(), PartnerModule.Instance.CurrencyString, item.BaseEntity.Label);
			_lastChangeTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
			UpdateUpsellItems();
			UpdateSubCards(item, isAddToCart: false);
        }

		/// <summary>
		/// True only for a cart holding exactly one line, and only when that line is a discount
		/// gift.
		/// </summary>
		public bool IsOnlyDiscountInCart()
		{
			if (!_entities.Any() || _entities.Count > 1) {
				return false;
			}
			var discountPosition = _entities[0].MenuItem as GiftPosition;
			return discountPosition?.IsDiscount() ?? false;
		}

		/// <summary>
		/// Gift lines are left out because they are paid in points. A negative total such as -5 is
		/// clamped to 0.
		/// </summary>
		public decimal GetMoneySummary()
		{
			var cartMoneySummary = Entities.Where(arg => arg.MenuItem is MenuPosition).Sum(entity => entity.GetTotalPrice()); // we should not take gifts to pay
			if (cartMoneySummary < 0) {
				cartMoneySummary = 0;
			}
			return cartMoneySummary;
		}

		public decimal GetPointsSummary()
		{
			// Gift lines' prices count as points; this sum is not clamped.
			return Entities.Where(arg => arg.IsGift).Sum(entity => entity.GetTotalPrice());
		}

		public string GetPointsSummaryString()
		{
			// The cast drops any fraction, so 12.9 points show as 12.
			return Formatter.FormatAmountPoints((int)GetPointsSummary());
		}

		/// <summary>
		/// The configured price per present times each gift line's Count; two gift lines with
		/// counts 1 and 2 at price 3 give 9.
		/// </summary>
		public decimal GetPresentsSummary () {
			var presentPrice = ModuleExtensions.GetPriceForPresent(PartnerModule.Instance);
			return Entities
				.Where(item => item.IsGift)
				.Sum(item => item.Count * presentPrice);
		}

		public decimal GetItemsDiscounts()
		{
			// Sums the discount of every line, gift lines included.
			return _entities.Sum(entity => entity.GetTotalItemDiscountValue());
		}

		/// <summary>
		/// Works in two passes. Pass one rebuilds the order's non-gift server lines against the
		/// current menu; if any succeed they replace order.Entities. Pass two checks each non-gift
		/// line of order.Entities again and adds the ones that pass to this cart. Labels of failed
		/// lines from both passes go into the returned message. Lines that passed stay in the cart
		/// even when the result is false.
		/// </summary>
		public async Task<(bool, string)> FillOrdersCartWithPaidOrder(DOPaidOrder order)
		{
			var namesOfUnavailablePositions = new List<string>();

			var targetMenu = DigitalOrderingModule.Instance.CurrentOrder.GetMenu(null);

			List<CartMenuItem> cartMenuItems = new List<CartMenuItem>();

			foreach (var iterMi in order.ServerEntities)
			{
				var mi = iterMi as ServerCartMenuItem;

				// Gift entries are skipped here, and GiftPosition lines are skipped in pass two,
				// so presents are never restored from a past order.
				if (!iterMi.IsGift)
				{
					var targetItem = targetMenu.GetMenuItem(mi.Uuid);

					if (targetItem == null)
					{
						LpLogger.LOG_I("FillOrdersCartWithPaidOrder(): can't find position for UUID " + mi?.Uuid);
						continue;
					}

					var newCartMenuItem = new CartMenuItem(targetItem) { Count = mi.Count };
					if (mi.Modifiers != null && mi.Modifiers.Any())
					{
						// In each group every modifier is first deselected, then only those whose
						// Id matches a server modifier Uuid are selected. A group that fails its
						// required count is only logged here; pass two checks the requirement
						// again.
						foreach (var cartgm in newCartMenuItem.CartGroupModifiers)
						{
							foreach (var cartModifier in cartgm.CartModifiers)
							{
								cartModifier.Selected = false;

							}
							foreach (var itemModifier in mi.Modifiers)
							{
								if (cartgm.CartModifiers.FirstOrDefault(c => c.Id == itemModifier.Uuid) != null)
								{
									cartgm.SelectModifier(itemModifier.Uuid, true);
								}
							}
							if (!cartgm.ApproveRequiredByCount())
							{
								LpLogger.LOG_I("GroupModifier " + cartgm.Id + " was changed in menu so i can't add it to cart");
							}
						}
						if (newCartMenuItem.IsBuyOneGetOneItem) {
							newCartMenuItem.UpdateBuyOneGetOneState();
						}
					}
					// Short-circuit order matters: lines without availability intervals are
					// accepted without calling TryAdd. Lines with intervals must be orderable now
					// and pass TryAdd, which can change the order's time.
					if (newCartMenuItem.MenuItem.AvailabilityIntervalsInfo == null || (newCartMenuItem.MenuItem.IsAvailableToOrder() && (await TryAdd(newCartMenuItem)).IsSuccess))
					{
						cartMenuItems.Add(newCartMenuItem);
					}
					else
					{
						LpLogger.LOG_I($"Can't add menu item {newCartMenuItem.Label} id: {newCartMenuItem.Id} to new order because !menuItem.IsUnavailableToOrder()");
						namesOfUnavailablePositions.Add(newCartMenuItem.Label);
					}
				}
			}

			// When pass one rebuilt nothing, pass two runs over whatever order.Entities already
			// held.
			if(cartMenuItems != null && cartMenuItems.Count > 0) {
				order.Entities = cartMenuItems;
			}

			foreach (CartMenuItem iter in order.Entities)
			{
				CartMenuItem newEntity = null;
				bool canAddIter = false;
				if (!(iter.MenuItem is GiftPosition))
				{

					// Despite its name, menuCategory holds the menu item found by the line's Id;
					// it must be Active and orderable now.
					var menuCategory = targetMenu.GetMenuItem(iter.Id);
					if (menuCategory != null && menuCategory.Visibility == DoVisibility.Active && menuCategory.IsAvailableToOrder())
					{
						canAddIter = true;
						newEntity = new CartMenuItem(menuCategory);
						newEntity.CategoryUuid = iter.CategoryUuid;
						newEntity.Count = iter.Count;

						foreach (var cartgm in iter.CartGroupModifiers)
						{
							var itemGroupModifier = menuCategory.GetGroupModifier(cartgm.Id);
							if (itemGroupModifier == null || itemGroupModifier.Visibility != DoVisibility.Active)
							{
								LpLogger.LOG_I("GroupModifier " + cartgm.Id + " could not find in menu");
								canAddIter = false;
								continue;
							}
							// When DeselectAllModifiers returns true for the line's
							// buy-one-get-one modifier id and discount value, the item discount is
							// reset before modifiers are selected again.
							if (newEntity.GetCartGroupModifier(itemGroupModifier.Id).DeselectAllModifiers(newEntity.BuyOneGetOneDiscountedModifierPosId, newEntity.ItemDiscountValue)) {
								newEntity.ResetItemDiscount();
							}

							foreach (var itemModifier in cartgm.CartModifiers)
							{
								if (itemModifier.Selected)
								{
									var modifier = targetMenu.GetModifier(itemModifier.Id);
									if (modifier == null || modifier.Visibility != DoVisibility.Active)
									{
										LpLogger.LOG_I("Modifier " + itemModifier.Id + " could not find in menu");
										canAddIter = false;
										// continue keeps checking the remaining modifiers so each
										// failure is logged; once canAddIter is false, nothing
										// later sets it back to true.
										continue;
									}
									var mdfGroupModifier = itemGroupModifier.GetModifier(modifier.Id);
									if (mdfGroupModifier == null || mdfGroupModifier.Visibility != DoVisibility.Active)
									{
										LpLogger.LOG_I("Modifier " + itemModifier.Id + " is not in groupModifier " + cartgm.Id);
										canAddIter = false;
										continue;
									}
									if (!newEntity.SelectModifier(itemGroupModifier, modifier.Id, out _))
									{
										LpLogger.LOG_I("Modifier " + modifier.Id + " could not select in " + itemGroupModifier.Id);
										canAddIter = false;
									}
								}
							}
						}
						if (!newEntity.IsApprovedRequiredByCount(out _)) {
							canAddIter = false;
						}
					}

					if (canAddIter)
					{
						// Quantities merge into an existing line only by Id, and only when neither
						// line has modifier groups; otherwise a new unsorted line is appended.
						var cartItem = Entities.FirstOrDefault(e => e.Id == newEntity.Id);
						if (cartItem != null && iter.CartGroupModifiers.Count == 0 && newEntity.CartGroupModifiers.Count == 0) {
							cartItem.Count += newEntity.Count;
						} else {
							_entities.Add(newEntity);
						}
					}
					else
					{
						LpLogger.LOG_I("Can't add menu item " + iter.Label + " id: " + iter.Id + " to new order");
						namesOfUnavailablePositions.Add(iter.Label);
					}

				}
			}
			
			// Upsells are rebuilt only on full success; a partial result returns before the
			// rebuild.
			if (namesOfUnavailablePositions.Count > 0)
			{
				string textWithUnavailablePositions = DigitalOrderingTexts.OrdersHistorySomeItemsUnavailable(namesOfUnavailablePositions);
				return (false, textWithUnavailablePositions);
			}
			UpdateUpsellItems();
			return (true, null);
		}

		public void DeleteRemovedItems()
		{
			// not all positions/modifiers could be available in new menu
			if (_entities.Count > 0)
			{
				// Iterates a copy so lines can be removed from _entities inside the loop.
				// Timestamp and upsells are left unchanged.
				foreach (var checkItem in new List<CartMenuItem>(_entities))
				{
					// if it's a gift position we should check present position
					if (checkItem.MenuItem is GiftPosition giftPosition) {
						var present = giftPosition.LinkedPresent;
						// A gift line is dropped when its present is missing or in the Hidden
						// state.
						if (present == null || present.State == Present.States.Hidden) {
							LpLogger.LOG_I("[Cart] remove " + checkItem.Label  + ", id: " + checkItem.Id); 
							_entities.Remove(checkItem);
						}
					} else {
						// try to get position in new menu
						if (checkItem.GetFromMenu() == null) {
							LpLogger.LOG_I("[Cart] remove " + checkItem.Label  + ", id: " + checkItem.Id); 
							_entities.Remove(checkItem);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only validates; the line is not added. Checks run in this order: zone ordering, the
		/// item's time window, present rules, then modifier requirements. Time-window handling can
		/// change the order's completion type and time and show a message even when a later check
		/// fails. The result carries the success flag, a failing group modifier Id and an error
		/// text.
		/// </summary>
		public async Task<TryAddToCartResult> TryAdd(CartMenuItem cartMenuItem)
		{
			string groupModificatorId = string.Empty;
			string errorMessage = string.Empty;

			DOOrder order = DigitalOrderingModule.Instance.CurrentOrder;
			if (!order.CurrentZone.IsOrderingAvailable())
			{
				errorMessage = DigitalOrderingTexts.WE_CANNOT_PROCESS_YOUR_ORDER(order.CurrentZone);
				return new TryAddToCartResult(false, groupModificatorId, errorMessage);
			}
			var menuItem = cartMenuItem.MenuItem;
			if (menuItem.AvailabilityIntervalsInfo != null)
			{
				if (menuItem.IsUnavailableToOrder())
				{
					LpLogger.LOG_E("Error during attempt to add item with availability interval. ItemId = " + menuItem.Id);
					errorMessage = I18N.UNAVAILABLE_TIME_FOR_ITEM;
					return new TryAddToCartResult(false, groupModificatorId, errorMessage);
				}

				// When the item's window ends before the order's requested start but ASAP time is
				// still inside it, the order switches to ASAP. Example: window ends 11:00, order
				// from 12:00, ASAP 10:30 gives ASAP.
				if (menuItem.AvailabilityIntervalsInfo.To < order.OrderTimeFrom)
				{
					if (order.AsapTime.TimeOfDay < menuItem.AvailabilityIntervalsInfo.To)
					{
						order.CompleteOrderType = DOOrder.CompleteOrderTypes.Asap;
						order.SetAsapTime();
						DigitalOrderingModule.Instance.Controller.ShowMessageAboutChangeOrderTime(order.AsapTime.TimeOfDay);
					}
				}
				
				// Applies only on weekdays listed in AvailabilityDays. Nothing changes when both
				// ASAP time and outlet time have reached From. Otherwise the type becomes ASAP if
				// ASAP time is at or after From, else Custom. A start before From is moved to
				// From. Example: From 12:00, ASAP 11:00, start 11:15 gives Custom at 12:00.
				if (menuItem.AvailabilityIntervalsInfo.AvailabilityDays != null && menuItem.AvailabilityIntervalsInfo.AvailabilityDays.Contains(order.AsapTime.DayOfWeek))
				{
					// disable day shifting
					if (order.AsapTime.TimeOfDay >= menuItem.AvailabilityIntervalsInfo.From && order.CurrentZone.OutletDateTimeNow.TimeOfDay >= menuItem.AvailabilityIntervalsInfo.From)
					{ }
					else
					{
						var completeOrderType = order.CompleteOrderType;
						order.CompleteOrderType = order.AsapTime.TimeOfDay >= menuItem.AvailabilityIntervalsInfo.From ? DOOrder.CompleteOrderTypes.Asap : DOOrder.CompleteOrderTypes.Custom;
						if (order.OrderTimeFrom < menuItem.AvailabilityIntervalsInfo.From)
						{
							// Success needs both a true result and an empty reason. On failure the
							// previous completion type is restored and the reason becomes the
							// error.
							if (order.SetDateTimeWithErrorReason(LpDateTime.Now, menuItem.AvailabilityIntervalsInfo.From, out var errorReason) &&
							    string.IsNullOrWhiteSpace(errorReason))
							{
								DigitalOrderingModule.Instance.Controller.ShowMessageAboutChangeOrderTime(menuItem.AvailabilityIntervalsInfo.From);
							}
							else
							{
								order.CompleteOrderType = completeOrderType;
								LpLogger.LOG_E("Error during attempt to set date and time for item with availability interval. ItemId = " + menuItem.Id + ", текст ошибки: " + errorReason);
								errorMessage = errorReason;
								return new TryAddToCartResult(false, groupModificatorId, errorMessage);
							}
						}
					}
				}
			}

			if (menuItem is GiftPosition position)
			{
				var present = position.LinkedPresent;
				if (present != null)
				{
					// check items in cart for limitations
					var othersPresentsInCart = _entities.Where(entity => entity.MenuItem is GiftPosition).ToList();
					// A discount gift cannot join other gifts, and no gift can join a cart that
					// already holds a discount gift.
					if (position.IsDiscount() && othersPresentsInCart.Any()) {
						errorMessage = I18N.CANNOT_APPLY_DISCOUNT_TO_ORDER_GIFTS_ALREADY_EXIST;
						return new TryAddToCartResult(false, groupModificatorId, errorMessage);
					}
					if (DiscountInCart()) {
						errorMessage = I18N.CANNOT_APPLY_GIFT_TO_ORDER_DISCOUNT_ALREADY_EXIST;
						return new TryAddToCartResult(false, groupModificatorId, errorMessage);
					}

					// check for enough points to buy
					decimal availablePoints = LoyaltyModule.Instance.GetPointsAmount() - GetPointsSummary();
					int presentsCount = cartMenuItem.Count;
					if (_entities.Contains(cartMenuItem)) {
						presentsCount = 1;
					}
					if (availablePoints - present.GetPriceInPoints() * presentsCount < 0) {
						errorMessage = I18N.ORDERING_NOT_ENOUGH_POINTS;
						return new TryAddToCartResult(false, groupModificatorId, errorMessage);
					}

					// check if the only present can be used only one time
					if (present.MoveToHiddenAfterUse) {
						// check presents to exclude second use
						if (_entities.Any(arg => arg.Id == cartMenuItem.Id) || _entities.Any(arg => arg.MenuItem is GiftPosition pos && pos.LinkedPresentId == position.LinkedPresentId))
						{
							errorMessage = position.IsSubscriptionItem
								? I18N.CANNOT_USE_MORE_THAT_PRESENTS_MULTICODE
								: I18N.CANNOT_USE_MORE_THAN_ONE_PRESENT_MULTICODE;
							return new TryAddToCartResult(false, groupModificatorId, errorMessage);
						}
					}

					// check that enough time since last present question
					if (!LoyaltyModule.Instance.CanUseStartPresent(present.Id, out var moreTimeNeededMessage))
					{
						return new TryAddToCartResult(false, groupModificatorId, moreTimeNeededMessage);
					}

					// check for custom features
					if (Engine.Instance.IsFeatureActive("LIMIT_REWARD_COUPONS_IN_ORDER"))
					{
						// check gifts in cart with different types
						var othersCombinablePresentsInCart = othersPresentsInCart.Where(cartItem => ((GiftPosition)cartItem.MenuItem).LinkedPresent?.IsCombinable ?? false).ToList(); 
						var hasCombinableItems = othersCombinablePresentsInCart.Any();
						var hasOthersPresentsInCart = othersPresentsInCart.Any();
						switch (DigitalOrderingModule.Instance.MaxPresentsCountInOrder) {
							case <= 0:
							{
								if ((!present.IsCombinable && hasCombinableItems) || (present.IsCombinable && hasOthersPresentsInCart))
								{
									// combinable can be used with any or any can be used with combinable
									var itemsForReplacingCreation = present.IsCombinable ? othersPresentsInCart : othersCombinablePresentsInCart;
									return new TryAddToCartResult(await CreateReplaceOrKeepPresentsMessage(itemsForReplacingCreation), groupModificatorId, errorMessage);
								}
								break;
							}
							case 1:
							{
								if (hasOthersPresentsInCart)
								{
									return new TryAddToCartResult(await CreateReplaceOrKeepPresentsMessage(othersPresentsInCart), groupModificatorId, errorMessage);
								}

								break;
							}
							default:
							{
								if (hasCombinableItems)
								{
									return new TryAddToCartResult(await CreateReplaceOrKeepPresentsMessage(othersCombinablePresentsInCart), groupModificatorId, errorMessage);
								}
								if (hasOthersPresentsInCart)
								{
									if (present.IsCombinable)
									{
										return new TryAddToCartResult(await CreateReplaceOrKeepPresentsMessage(othersPresentsInCart), groupModificatorId, errorMessage);
									}
									// Counts quantities, not lines: with a maximum of 3, gift
									// lines with counts 2 and 1 reach 3, so the add is rejected.
									if (GetGiftPositionsInCartCount(othersPresentsInCart) >= DigitalOrderingModule.Instance.MaxPresentsCountInOrder)
									{
										errorMessage = I18N.MAX_PRESENTS_NUMBER_IN_CART_REACHED;
										return new TryAddToCartResult(false, groupModificatorId, errorMessage);
									}
								}
								break;
							}
						}
					}
				}
			}

			// check that all modifier groups are valid
			if (!cartMenuItem.IsApprovedRequiredByCount(out CartGroupModifier foundCartGroupModifier))
			{
				groupModificatorId = foundCartGroupModifier.Id;
				errorMessage = DigitalOrderingTexts.ORDERING_MIN_OPTIONS(foundCartGroupModifier.GroupModifier.Min.Quantity, foundCartGroupModifier.Label);
				return new TryAddToCartResult(false, groupModificatorId, errorMessage);
			}
			
			return new TryAddToCartResult(true, groupModificatorId, errorMessage);
		}

		// do not rework, will be broken
		public bool IsSameItem(CartMenuItem item, out CartMenuItem existingEntity)
		{
			// Only lines with the same Id are candidates. A new item without modifier groups
			// matches the first candidate. Otherwise groups are compared by position, and their
			// selected modifiers in order with CartGroupModifier.Comparator, so both lines must
			// list groups in the same order.
			var existingEntities = Entities.Where(arg => arg.Id == item.Id).ToList();
			if (existingEntities.Count == 0)
			{
				existingEntity = null;
				return false;
			}


			foreach (var anExistingEntity in existingEntities)
			{

				if (item.CartGroupModifiers.Count == 0)
				{
					existingEntity = anExistingEntity;
					return true;
				}

				bool isSame = true;
				for (int i = 0; i < item.CartGroupModifiers.Count; i++)
				{
					var gm1 = item.CartGroupModifiers[i];
					var gm2 = anExistingEntity.CartGroupModifiers[i];
					if (!gm1.SelectedModifiers.SequenceEqual(gm2.SelectedModifiers, new CartGroupModifier.Comparator()))
					{
						isSame = false;
						break;
					}
				}
				if (isSame)
				{
					existingEntity = anExistingEntity;
					return true;
				}

			}
			existingEntity = null;
			return false;
		}

		/// <summary>
		/// Rebuilds suggestions from scratch. A category with an upsell list contributes when any
		/// of its visible items is in the cart: every visible menu item whose Id is on that list is
		/// suggested. Items already in the cart are then removed, so a category suggesting its own
		/// cart item does not show it.
		/// </summary>
		public void UpdateUpsellItems()
		{
			_upSellEntities = new HashSet<CartMenuItem>();
			if (!Entities.Any())
			{
				return;
			}
			var menu = DigitalOrderingModule.Instance.CurrentOrder.GetMenu(null);
			var categories = menu.Categories;
			var itemsIds = Entities.Select(entity => entity.Id).ToList();
			var allItems = menu.GetVisibleMenuItems();

			foreach (var category in categories)
			{
				// When hidden-category upsells are not allowed, both the source category and each
				// suggested item's category must be visible.
				bool showOnlyVisibleCategories = !ModuleExtensions.IsUpsellItemsFromHiddenCategoryShowing(PartnerModule.Instance);
				if (showOnlyVisibleCategories && !category.IsVisible())
				{
					continue;
				}
				var upsellItemsIds = category.BaseData.GetUpsellItemsIds();
				// A category without an upsell list, or with an empty one, suggests nothing.
				if (upsellItemsIds == null || upsellItemsIds.Count == 0)
				{
					continue;
				}
				var targetCategoryItems = category.GetVisibleMenuItems();
				foreach (MenuItem item in targetCategoryItems)
				{
					// find first if item from category present in cart
					if (!itemsIds.Contains(item.Id)) continue;
					
					// if yes then need to show specific upsell items
					foreach (MenuItem itemFromAll in allItems)
					{
						if (!upsellItemsIds.Contains(itemFromAll.Id)) continue;

						if (showOnlyVisibleCategories && !IsItemInActiveCategory(itemFromAll)) continue;

						_upSellEntities.Add(new CartMenuItem(itemFromAll));
					}
					// One match in a category is enough; the break stops scanning that category's
					// remaining items.
					break;
				}
			}

			// remove items that already in cart
			foreach (string cartItemId in itemsIds)
			{
				_upSellEntities.RemoveWhere(i => i.Id == cartItemId);
			}
		}

		/// <summary>
		/// Sums Count across the lines, so this is a number of presents, not of lines.
		/// </summary>
		private int GetGiftPositionsInCartCount(List<CartMenuItem> items) {
			return items.Sum(item => item.Count);
		}

		/// <summary>
		/// Shows a two-button dialog and waits until a button callback completes the task. Replace
		/// removes each listed line through RemoveCartEntity, which also returns subscription
		/// presents, and yields true; cancel yields false. The singular text is used when the
		/// quantities total exactly 1.
		/// </summary>
		private async Task<bool> CreateReplaceOrKeepPresentsMessage(List<CartMenuItem> itemsToRemove) {
			var message = GetGiftPositionsInCartCount(itemsToRemove) == 1
				? I18N.REPLACE_OR_LEAVE_SINGLE_PRESENT_IN_CART
				: I18N.REPLACE_OR_LEAVE_MULTIPLE_PRESENTS_IN_CART;
			
			var tcs = new TaskCompletionSource<bool>();
			DigitalOrderingModule.Instance.Controller.CreateTwoButtonsMessage(message,
				I18N.REPLACE_PPRESENT, I18N.CANCEL,
				() => {
					foreach (CartMenuItem item in itemsToRemove) {
						RemoveCartEntity(item);
					}
					tcs.TrySetResult(true);
				}, () => {
					tcs.TrySetResult(false);
				});

			return await tcs.Task;
		}

		private bool IsItemInActiveCategory(MenuItem menuItem)
		{
			// An item without category settings never counts as in an active category.
			if (menuItem?.CategorySettings == null || !menuItem.CategorySettings.Any())
			{
				return false;
			}

			var targetMenu = DigitalOrderingModule.Instance.CurrentOrder.GetMenu(null);
			foreach (CategorySetting item in menuItem.CategorySettings)
			{
				// True as soon as any of the item's categories is visible in the current menu
				// under IsVisible(true).
				if (targetMenu.GetCategory(item.CategoryId)?.IsVisible(true) == true)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes lines in three passes: the menu item Id rejected, any group Id rejected, then
		/// any selected modifier Id rejected. Each pass works on a snapshot, and a removed line
		/// cannot match a later pass, so each label appears once. Removals here skip timestamp,
		/// upsell and subscription-card updates; a null list returns an empty one.
		/// </summary>
		public List<string> DeletePrecheckRejectedItems(List<string> rejectedItemsIds)
		{
			var removedItemsList = new List<string>();

			if (rejectedItemsIds == null) {
				return removedItemsList;
			}

			if (Entities.Any())
			{
				var removedPositionItems = Entities.Where(x => rejectedItemsIds.Contains(x.MenuItem.Id)).ToList();
				foreach (var removedItem in removedPositionItems)
				{
					removedItemsList.Add(removedItem.Label);
					Entities.Remove(removedItem);
				}
				
				var positionsWithModifiersRemoved = Entities.Where(x => x.CartGroupModifiers.Any(m => rejectedItemsIds.Contains(m.Id))).ToList();
				foreach (var removedValueItem in positionsWithModifiersRemoved)
				{
					removedItemsList.Add(removedValueItem.Label);
					Entities.Remove(removedValueItem);
				}
				
				var positionItemsWithModifiersValueRemoved = Entities.Where(x => x.CartGroupModifiers.Any(m => m.SelectedModifiers.Any(sm => rejectedItemsIds.Contains(sm.Id)))).ToList();
				foreach (var removedValueItem in positionItemsWithModifiersValueRemoved)
				{
					removedItemsList.Add(removedValueItem.Label);
					Entities.Remove(removedValueItem);
				}
			}

			return removedItemsList.ToList();
		}

		private CartMenuItem GetDiscountPosition()
		{
			// check discount position
			return _entities.FirstOrDefault(arg => arg.MenuItem is GiftPosition position && position.IsDiscount());
		}

		public Discount GetCurrentDiscount()
		{
			// Null when no discount gift line is in the cart; otherwise the discount of the first
			// one.
			var discount = ((GiftPosition)(GetDiscountPosition()?.MenuItem))?.GetDiscount();
			return discount;
		}

		public bool DiscountInCart()
		{
			return GetDiscountPosition() != null;
		}
		public void UpdateDoCart()
		{
			// ToList builds every clone before Clear runs; a lazy Select would read the cleared
			// list and yield nothing. Line order is kept.
			var updatedEntities = _entities.Select(entity => entity.Clone(needRestoreMenuItem:true)).ToList();
			_entities.Clear();
			updatedEntities.ForEach(updatedEntity => _entities.Add(updatedEntity));
		}
	}
}
