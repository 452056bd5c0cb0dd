using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.Images.Model;
using SyveTor.Partner.Utils;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering.Model.Menu.Items
{
    /// <summary>
    /// A position of the digital ordering menu, read from its MenuItemData.
    /// </summary>
    public class MenuItem : BaseEntity<MenuItemData>
    {
        private List<GroupModifier> _groupModifiers;

        public MenuItem(MenuItemData menuItemData, MenuIdentificator menuIdentifier) : base(menuItemData, menuIdentifier)
        {
        }

        public string Description => BaseData.Description;

        public LPImage Image => BaseData.Image;

        public CurrencyContainer Prices => BaseData.Prices;

        public decimal Price => Prices.Price;

        public List<CategorySetting> CategorySettings => BaseData.CategorySettings;

        public AvailabilityInfo AvailabilityIntervalsInfo => BaseData.AvailabilityIntervalsInfo;

        public string Tag => BaseData.Tag;

        public string TagColor => BaseData.TagColor;

        /// <summary>
        /// The base price plus the cheapest choice of each required modifier group; set by the
        /// menu in CalculateItemMinimalPrice.
        /// </summary>
        public decimal MinimalPrice
        {
            get => BaseData.MinimalPrice;
            set => BaseData.MinimalPrice = value;
        }

        public virtual int MaxCountToUse => 99;

        public List<GroupModifier> GroupModifiers =>
            _groupModifiers ?? (_groupModifiers = BaseData.GroupModifiers
                .Select(data => new GroupModifier(data, MenuIdentifier)).ToList());

        /// <summary>
        /// Shows the lowest possible price, "from" it when required groups add to the base price.
        /// </summary>
        public virtual string FormattedPrice
        {
            get
            {
                var minPrice = Math.Max(MinimalPrice, Price);
                if (minPrice <= 0) return I18N.FREE;
                if (minPrice == Price) return Formatter.FormatAmount(minPrice);
                return DigitalOrderingTexts.DO_FROM_PRICE(Formatter.FormatAmount(minPrice));
            }
        }

        /// <summary>
        /// Whether the item still has every one of these modifier groups (by id).
        /// </summary>
        public bool IsContainsGroupModifiers(List<GroupModifier> groupModifiers)
        {
            return groupModifiers.All(group => GetGroupModifier(group.Id) != null);
        }

        public GroupModifier GetGroupModifier(string id)
        {
            return GroupModifiers.FirstOrDefault(group => group.Id == id);
        }

        /// <summary>
        /// The category the item is listed in first (lowest sort order).
        /// </summary>
        public string GetCategoryId()
        {
            return CategorySettings?.OrderBy(setting => setting.SortOrder).FirstOrDefault()?.CategoryId;
        }

        public string GetCategoryName()
        {
            var categoryId = GetCategoryId();
            return categoryId == null ? "" : GetMenu()?.GetCategory(categoryId)?.Label ?? "";
        }

        public bool IsVisible()
        {
            return Visibility == DoVisibility.Active;
        }

        /// <summary>
        /// Whether the item can be ordered at the current order's time: always when it has no
        /// availability; a window with From and To both at midnight means the whole day.
        /// </summary>
        public bool IsAvailableToOrder()
        {
            var info = AvailabilityIntervalsInfo;
            if (info == null) return true;
            var order = DigitalOrderingModule.Instance.CurrentOrder;
            var orderTime = order?.AsapTime ?? DateTime.Now;
            if (info.AvailabilityDays != null && info.AvailabilityDays.Count > 0 &&
                !info.AvailabilityDays.Contains(orderTime.DayOfWeek))
                return false;
            if (info.From == TimeSpan.Zero && info.To == TimeSpan.Zero) return true;
            return info.Contains(orderTime.TimeOfDay);
        }

        public bool IsUnavailableToOrder()
        {
            return !IsAvailableToOrder();
        }

        /// <summary>
        /// Orders items inside one category by their sort order there.
        /// </summary>
        public class MenuItemComparator : IComparer<MenuItem>
        {
            private readonly string _categoryId;

            public MenuItemComparator(string categoryId)
            {
                _categoryId = categoryId;
            }

            public int Compare(MenuItem x, MenuItem y)
            {
                return GetSortOrder(x).CompareTo(GetSortOrder(y));
            }

            private long GetSortOrder(MenuItem item)
            {
                return item?.CategorySettings?.FirstOrDefault(setting => setting.CategoryId == _categoryId)?.SortOrder
                       ?? long.MaxValue;
            }
        }
    }
}
