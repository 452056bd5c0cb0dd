/*
 * Wraps a category's data for the digital ordering menu, resolving subcategories and visible items
 * against the current menu and counting matching cart positions in the current order. Item lists
 * and counts recurse through GetSubCategories, so each level re-reads the menu and the cart.
 * Visibility needs an active flag, an optional availability check driven by the partner setting,
 * and at least one visible item here or in an active subcategory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using static SyveTor.DigitalOrdering.Utils.Comparators;
using static SyveTor.DigitalOrdering.Model.Menu.Items.MenuItem;

namespace SyveTor.DigitalOrdering.Model.Menu
{
    public class Category : BaseEntity<CategoryData>
    {
        public Category(CategoryData categoryData, MenuIdentificator menuIdentifier) 
            : base(categoryData, menuIdentifier) { }

        public string Description => BaseData.Description;
        public CategoryData.RootCategorySetting RootCategory => BaseData.RootCategory;
        public CategoryData.CategoryViewType ViewType => BaseData.ViewType;
        public Images.Model.LPImage Image => BaseData.Image;

        public bool IsGiftCategory => BaseData.IsGiftCategory;

        /// <summary>
        /// Sums Count over cart positions whose item's category id equals this Id, skipping
        /// subscription gift positions; returns 0 when the order, cart or entity list is null.
        /// </summary>
        private int GetCartPositionsCount()
        {
            if (DigitalOrderingModule.Instance.CurrentOrder?.Cart?.Entities == null)
            {
                return 0;
            }

            var count = 0;
            foreach (var cartPosition in DigitalOrderingModule.Instance.CurrentOrder.Cart.Entities)
            {
                if (cartPosition.MenuItem is GiftPosition giftPosition && giftPosition.IsSubscriptionItem)
                {
                    continue;
                }

                if (cartPosition.MenuItem.GetCategoryId() == this.Id)
                {
                    count += cartPosition.Count;
                }
            }

            return count;
        }

        /// <summary>
        /// Adds the counts of active subcategories recursively; 2 units here plus 3 in a
        /// subcategory gives 5.
        /// </summary>
        public int GetFullCount()
        {
            var count = this.GetCartPositionsCount();
            foreach(var subCategory in GetSubCategories())
            {
                count += subCategory.GetFullCount();
            }

            return count;
        }

        public IEnumerable<MenuItem> GetVisibleMenuItems(bool isNeedToSortItems = true)
        {
            // Keeps items that are visible and name this category in any of their category
            // settings.
            var visibleMenuItems = this.GetMenu().MenuItems
                .Where(position => position.IsVisible() && position.CategorySettings.Any(item => item.CategoryId == this.Id))
                .ToList();
            this.ExcludeNotAvailableGifts(visibleMenuItems);

            if (isNeedToSortItems)
            {
                visibleMenuItems.Sort(new MenuItemComparator(this.Id));
            }

            return visibleMenuItems;
        }

        /// <summary>
        /// Drops gift positions whose linked present returns false from IsDoLinkedPresent; a gift
        /// with no linked present gives null, which is not equal to false, so it stays.
        /// </summary>
        private void ExcludeNotAvailableGifts(List<MenuItem> sortedList)
        {
            var linkedPresentsToExclude = sortedList
                .Where(p => p is GiftPosition)
                .Where(p => ((GiftPosition)p).LinkedPresent?.IsDoLinkedPresent() == false)
                .ToList();

            foreach (var item in linkedPresentsToExclude)
            {
                sortedList.Remove(item);
            }
        }

        /// <summary>
        /// True only when there are active subcategories and this category has no visible items of
        /// its own.
        /// </summary>
        public bool IsParentCategory()
        {
            return this.GetSubCategories().Any() && !this.GetVisibleMenuItems().Any();
        }

        /// <summary>
        /// Depth-first: this category's items come first, then each subcategory's in subcategory
        /// order; an item placed in both a parent and a child appears twice.
        /// </summary>
        public List<MenuItem> GetMenuItemsWithCategories(bool isNeedToSortItems = true)
        {
            var list = new List<MenuItem>();
            list.AddRange(this.GetVisibleMenuItems(isNeedToSortItems));
            foreach (var subCategory in this.GetSubCategories())
            {
                list.AddRange(subCategory.GetMenuItemsWithCategories(isNeedToSortItems));
            }

            return list;
        }

        public IEnumerable<Category> GetSubCategories()
        {
            var categories = new List<Category>();

            // Sorts the stored Subcategories list in place, so the data's own order changes on
            // each call.
            BaseData.Subcategories.Sort(SubCategoryComparator);

            foreach (var subcategory in BaseData.Subcategories)
            {
                var category = GetMenu().Categories.FirstOrDefault(item => subcategory.CategoryId == item.Id);
                // Subcategory ids with no matching menu category, or whose category is not Active,
                // are skipped.
                if (category != null && category.Visibility == DoVisibility.Active)
                {
                    categories.Add(category);
                }
            }

            return categories;
        }

        public bool IsVisible(bool isNeedToSortItems = true)
        {
            // The sort flag only passes down; Any() gives the same answer either way.
            return Visibility == DoVisibility.Active && IsVisibleToOrder() && this.GetMenuItemsWithCategories(isNeedToSortItems).Any();
        }

        private bool IsVisibleToOrder()
        {
            // Without the partner setting or without availability info, the category counts as
            // orderable.
            if (!PartnerModule.Instance.IsCategoriesShouldRespectAvailability() || BaseData.AvailabilityIntervalsInfo == null)
            {
                return true;
            }

            return IsNeedAvailabilityWholeDayToday() || IsAvailabilityToday();
        }

        private bool IsNeedAvailabilityWholeDayToday()
        {
            var availabilityInfo = BaseData.AvailabilityIntervalsInfo;
            // From and To both at midnight mean the whole day, but this only holds when at least
            // one day is listed.
            if (availabilityInfo == null
                || availabilityInfo.AvailabilityDays.Count <= 0
                || availabilityInfo.From != new TimeSpan(0, 0, 0)
                || availabilityInfo.To != new TimeSpan(0, 0, 0))
            {
                return false;
            }

            var orderDateTime = DigitalOrderingModule.Instance.CurrentOrder.AsapTime;
            // Checks the weekday of the order's AsapTime, not today's; with days {Monday} and
            // AsapTime on a Monday this is true even if now is Sunday.
            return availabilityInfo.AvailabilityDays.Contains(orderDateTime.DayOfWeek);
        }

        /// <summary>
        /// Returns false without availability info, when the order date is not today, or when
        /// today's weekday is not listed.
        /// </summary>
        public bool IsAvailabilityToday()
        {
            var order = DigitalOrderingModule.Instance.CurrentOrder;
            var nowDateTime = order.CurrentZone.OutletDateTimeNow;

            var availabilityInfo = BaseData.AvailabilityIntervalsInfo;
            if (availabilityInfo != null)
            {
                // Compares dates, so an order a week ahead on the same weekday does not count as
                // today.
                var orderDateIsToday = order.AsapTime.Date == nowDateTime.Date;
                var todayIsAvailabilityDay = availabilityInfo.AvailabilityDays.Contains(nowDateTime.DayOfWeek);
                if (orderDateIsToday && todayIsAvailabilityDay)
                {
                    // The category shows from From up to To; a window that passes midnight
                    // goes on into the next day, as for menu items.
                    return availabilityInfo.Contains(nowDateTime.TimeOfDay);
                }
            }

            return false;
        }
    }
}
