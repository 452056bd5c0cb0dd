/*
 * Builds the lists of main-screen elements that the digital ordering screens render: open-order
 * cards, category tiles, menu item rows and subscription gift entries, plus the order-history
 * sidebar entry and the two text lines of a paid order card. Category building sends gift
 * categories through GetSubscriptionMenuElemets, which matches the loyalty module's subscription
 * cards against gift positions by linked present id. When that finds nothing, the ordinary
 * category tile is shown instead. Item lists skip gift positions whose linked present is a
 * subscription item, because those appear as subscription elements. The order text methods test
 * their conditions in a fixed order, so an earlier check hides the later ones.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTor.Backend;
using SyveTor.Backend.UI;
using SyveTor.Backend.UI.LpViews;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using SyveTor.Loyalty.Model.Cards;
using SyveTor.Partner;
using SyveTor.Texts;
using SyveTor.User;

namespace SyveTor.DigitalOrdering
{
    public static class DigitalOrderingExtensions
    {
        /// <summary>
        /// Returns an empty list for a null module; otherwise one DoOrderElement per order from
        /// GetIncompletedOrders, in the order they are returned.
        /// </summary>
        public static List<IMainScreenElement> GetOrderElements(this DigitalOrderingModule doModule)
        {
            var cards = new List<IMainScreenElement>();
            if (doModule == null)
                return cards;
            foreach (var local in doModule.GetIncompletedOrders())
                cards.Add(new DoOrderElement(local));
            return cards;
        }

        /// <summary>
        /// Returns null unless both Card and Controller are set, so callers must handle a missing
        /// item; the delegate reads Controller when tapped, not when the item is created.
        /// </summary>
        public static SidebarItem GetSidebarItem(this DigitalOrderingModule doModule)
        {
            return doModule.Card != null && doModule.Controller != null ? new SidebarItem(I18N.MY_RECENT_ORDERS,
                "^", SidebarMenuItemType.OrdersHistory,
                delegate { doModule.Controller.ShowOrdersHistory(); }) : null;
        }

        /// <summary>
        /// Starts with a header taken from the menu label when categoryId is null or empty, or from
        /// that category's label otherwise, then adds cards for the visible categories. On any
        /// exception it logs, shows an OK message, opens the main screen and returns an empty list.
        /// </summary>
        public static List<IMainScreenElement> GetCategoriesViews(this DoMenu doMenu, string categoryId)
        {
            try
            {
                var cards = new List<IMainScreenElement>();
                if (string.IsNullOrEmpty(categoryId))
                {
                    cards.Add(new BigHeaderElement(doMenu.Label));
                }
                else
                {
                    var category = doMenu.GetCategory(categoryId);
                    cards.Add(new BigHeaderElement(category.Label));
                }

                // Three branches: the root gift category when the user has subscription cards, a
                // non-parent gift category under the same condition, and otherwise a plain tile
                // unless one with the same category id is already in the list.
                foreach (var category in doMenu.GetVisibleCategories(categoryId))
                    if (category.Id == "RootGiftCategory" &&
                        LoyaltyModule.Instance.SubscriptionCards.Any())
                    {
                        var useGiftItems = false;
                        // count marks where the root gift tile belongs, so inserting there later
                        // puts it ahead of the subscription elements added for its sub-categories.
                        var count = cards.Count;
                        foreach (var subCategory in category.GetSubCategories())
                        {
                            // A non-gift sub-category, or a gift sub-category with no matching
                            // subscription elements, means the root gift tile itself must still be
                            // shown.
                            if (!subCategory.IsGiftCategory)
                            {
                                useGiftItems = true;
                                continue;
                            }

                            var subscriptionMenuElements = GetSubscriptionMenuElemets(subCategory);
                            if (!subscriptionMenuElements.IsNullOrEmpty())
                                cards.AddRange(subscriptionMenuElements);
                            else
                                useGiftItems = true;
                        }

                        if (useGiftItems)
                            cards.Insert(count, new DoCategoryElement(category));
                    }
                    else if (category.IsGiftCategory && !category.IsParentCategory() &&
                             LoyaltyModule.Instance.SubscriptionCards.Any())
                    {
                        // Gets a tile only when GetSubscriptionMenuElemets finds nothing for it;
                        // when elements are found, this branch adds no card.
                        if (GetSubscriptionMenuElemets(category).IsNullOrEmpty())
                            cards.Add(new DoCategoryElement(category));
                    }
                    else if (!cards.Exists(c =>
                        c is DoCategoryElement element && element.Category.Id == category.Id))
                    {
                        cards.Add(new DoCategoryElement(category));
                    }

                return cards;
            }
            catch (System.Exception ex)
            {
                LpLogger.LOG_E($"GetCategoriesViews exception = {ex}");
                DigitalOrderingModule.Instance.Controller.CreateOkMessage(I18N.DIGITAL_ORDERING_CATEGORIES_CLICK_ERROR);
                BackendModule.Instance.ShowMainScreen();
                return new List<IMainScreenElement>();
            }
        }

        /// <summary>
        /// Uses menuItems when given, else every item in doMenu.MenuItems; gift positions whose
        /// linked present is a subscription item are left out.
        /// </summary>
        public static List<IMainScreenElement> GetMenuItemsViews(this DoMenu doMenu,
            List<MenuItem> menuItems = null)
        {
            var cards = new List<IMainScreenElement>();
            foreach (var item in menuItems ?? doMenu.MenuItems.ToList())
            {
                var giftPosition = item as GiftPosition;
                if (giftPosition?.LinkedPresent is { IsSubscriptionItem: true }) continue;
                cards.Add(new DoMenuItemElement(item));
            }

            return cards;
        }

        /// <summary>
        /// Adds a header from the label, a description element only if the description has
        /// non-whitespace text, then item rows with the same subscription-item filter as
        /// GetMenuItemsViews.
        /// </summary>
        public static List<IMainScreenElement> GetMenuItemsViewsByCategory(this Category category)
        {
            var cards = new List<IMainScreenElement>();
            var giftPositions = new List<MenuItem>(category.GetMenuItemsWithCategories());
            cards.Add(new BigHeaderElement(category.Label));
            if (!string.IsNullOrWhiteSpace(category.Description))
                cards.Add(new DoCategoryDescriptionElement(category.Description));
            foreach (var item in giftPositions)
            {
                var giftPosition = item as GiftPosition;
                if (giftPosition?.LinkedPresent is {IsSubscriptionItem: true}) continue;
                cards.Add(new DoMenuItemElement(item));
            }

            return cards;
        }

        /// <summary>
        /// For each subscription card, takes the present ids of its current subscription and finds
        /// the first item in this category whose linked present id is among them. The card is added
        /// only when IsLinkedPresentIsNotEmpty holds for that present, so at most one element per
        /// card.
        /// </summary>
        static IList<DoMenuSubscriptionItemElement> GetSubscriptionMenuElemets(Category category)
        {
            var subscriptionMenuElements = new List<DoMenuSubscriptionItemElement>();
            var menuItems = new List<MenuItem>(category?.GetMenuItemsWithCategories());
            if (menuItems.IsNullOrEmpty())
                return subscriptionMenuElements;

            foreach (var subCard in LoyaltyModule.Instance.SubscriptionCards)
            {
                var ids = LoyaltyModule.Instance.GetPresentsIdsFromCurrentSubscriptionCard(subCard);
                // The category id check keeps only items whose own category is this one.
                var giftPosition = menuItems.FirstOrDefault(m =>
                        m.GetCategoryId() == category.Id &&
                        ids.Exists(p => p == (m as GiftPosition).LinkedPresentId))
                    as GiftPosition;
                if (giftPosition == null) continue;
                var presentId = giftPosition.LinkedPresentId;
                if (subCard.IsLinkedPresentIsNotEmpty(presentId))
                    subscriptionMenuElements.Add(new DoMenuSubscriptionItemElement(subCard));
            }

            return subscriptionMenuElements;
        }

        /// <summary>
        /// Returns the formatted number only when there is a PosId, no pending queue number, no
        /// custom text paired with a known user name, and the order either needs no approval or was
        /// approved. For example, an approvable order with a PosId but WasApproved false yields "".
        /// </summary>
        public static string GetOrderCardNumberText(this DOPaidOrder paidOrder)
        {
            if (!string.IsNullOrWhiteSpace(paidOrder.CustomTextToShowInsteadOfPosId) &&
                !string.IsNullOrWhiteSpace(UserModule.Instance.Name))
                return "";

            if (string.IsNullOrWhiteSpace(paidOrder.PosId))
                return "";

            if (paidOrder.IsPendingQueueNumber)
                return "";

            if (!paidOrder.IsApprovable())
                return paidOrder.GetFormattedNumber();

            return paidOrder.WasApproved ? paidOrder.GetFormattedNumber() : "";
        }

        /// <summary>
        /// Checks run in order: cancelled orders show their address, then the say-your-name text
        /// when custom text and a user name both exist, then the queue and missing-PosId notices,
        /// then a time line for non-approvable orders, and last the approved or not-approved hint.
        /// </summary>
        public static string GetOrderCardHintText(this DOPaidOrder paidOrder)
        {
            if (paidOrder.OrderStatus == OrderStatus.Canceled)
                return paidOrder.Address;

            if (!string.IsNullOrWhiteSpace(paidOrder.CustomTextToShowInsteadOfPosId))
            {
                var name = UserModule.Instance.Name;
                if (!string.IsNullOrWhiteSpace(name))
                    return I18N.DO_STATUS_SAY_YOUR_NAME_TO_CASHIER + " " + name;
            }

            if (paidOrder.IsPendingQueueNumber)
                return I18N.ORDER_WILL_RECEIVE_QUEUE_NUMBER;

            if (string.IsNullOrWhiteSpace(paidOrder.PosId))
                return I18N.ORDER_NUMBER_WILL_BE_ADDED_IN_A_MINUTE;

            // Non-approvable orders show a time line chosen by order type; eat-in orders without a
            // table number fall back to the pickup header.
            if (!paidOrder.IsApprovable())
            {
                if (paidOrder.OrderStatus == OrderStatus.Canceled)
                    return "";

                var formattedTimeValue = paidOrder.GetFormattedTimeValue();
                switch (paidOrder.Type)
                {
                    case DoProcessType.EatIn:
                        if (!paidOrder.TableNumber.IsNullOrEmpty())
                            return DigitalOrderingTexts.TableTimeHeader(paidOrder.TableNumber) + " " + formattedTimeValue;
                        return I18N.PICKUP_TIME_HEADER + " " + formattedTimeValue;
                    case DoProcessType.PickUp:
                        return I18N.PICKUP_TIME_HEADER + " " + formattedTimeValue;
                    case DoProcessType.Delivery:
                        // Delivery orders show no time line at all when the partner module's
                        // IsHideDeliveryTime is true.
                        if (BaseModule<PartnerModule, PartnerModel>.Instance.IsHideDeliveryTime()) return string.Empty;
                        return I18N.DELIVERY_TIME_HEADER + " " + formattedTimeValue;
                    case DoProcessType.Catering:
                        return I18N.CATERING_TIME_HEADER + " " + formattedTimeValue;
                    default:
                        return "";
                }
            }

            if (paidOrder.WasApproved == false)
                return I18N.YOUR_NOT_APPROVED_ORDER_HINT;
            return I18N.YOUR_APPROVED_ORDER_HINT;
        }
    }
}
