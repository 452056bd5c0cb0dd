using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Images.Model;
using SyveTor.Loyalty;

namespace SyveTor.DigitalOrdering.Model.Menu
{
    /// <summary>
    /// The digital ordering menu of one zone and process: categories, menu items (and the gift
    /// positions built from loyalty presents) and modifiers, as filled by MenuResponse.
    /// </summary>
    [Serializable]
    public class DoMenu
    {
        public const string RootGiftCategoryId = "RootGiftCategory";

        /// <summary>
        /// Only the data is cached (BinaryFormatter); the entities are built from it when first
        /// used.
        /// </summary>
        private List<CategoryData> _categoryData = new List<CategoryData>();
        private List<MenuItemData> _menuItemData = new List<MenuItemData>();
        private Dictionary<string, ModifierData> _modifierData = new Dictionary<string, ModifierData>();

        [NonSerialized] private List<Category> _categoriesCache;
        [NonSerialized] private List<MenuItem> _menuItemsCache;
        [NonSerialized] private Dictionary<string, Modifier> _modifiersCache;

        private List<Category> _categories =>
            _categoriesCache ?? (_categoriesCache = _categoryData.Select(data => new Category(data, MenuIdentificator)).ToList());

        private List<MenuItem> _menuItems =>
            _menuItemsCache ?? (_menuItemsCache = _menuItemData.Select(CreateMenuItem).ToList());

        private Dictionary<string, Modifier> _modifiers =>
            _modifiersCache ?? (_modifiersCache = _modifierData.ToDictionary(pair => pair.Key, pair => new Modifier(pair.Value, MenuIdentificator)));

        private MenuItem CreateMenuItem(MenuItemData data)
        {
            return data is GiftPositionData giftData
                ? new GiftPosition(giftData, MenuIdentificator)
                : (MenuItem)new MenuPosition(data, MenuIdentificator);
        }

        public DoMenu(MenuIdentificator menuIdentificator)
        {
            MenuIdentificator = menuIdentificator;
        }

        public MenuIdentificator MenuIdentificator { get; }

        public string Id { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// The server's version of the menu; sent back to ask only for changes.
        /// </summary>
        public DateTime LastModified { get; set; }

        public MenuMetaData MetaData { get; set; } = new MenuMetaData();

        public IReadOnlyList<Category> Categories => _categories;

        public IReadOnlyList<MenuItem> MenuItems => _menuItems;

        public void SetCategories(List<CategoryData> categories)
        {
            _categoryData = categories;
            _categoriesCache = null;
        }

        /// <summary>
        /// Replaces the menu positions; gift positions are built again by CreateLinkedGifts.
        /// </summary>
        public void SetMenuItems(List<MenuItemData> menuItems)
        {
            _menuItemData = menuItems;
            _menuItemsCache = null;
        }

        public void SetModifiers(List<ModifierData> modifiers)
        {
            _modifierData = new Dictionary<string, ModifierData>();
            foreach (var data in modifiers.Where(data => data.Id != null))
            {
                _modifierData[data.Id] = data;
            }

            _modifiersCache = null;
        }

        public Category GetCategory(string id)
        {
            return _categories.FirstOrDefault(category => category.Id == id);
        }

        public MenuItem GetMenuItem(string id)
        {
            return _menuItems.FirstOrDefault(item => item.Id == id);
        }

        public List<MenuItem> GetVisibleMenuItems()
        {
            return _menuItems.Where(item => item.IsVisible()).ToList();
        }

        /// <summary>
        /// The first menu item's group modifier with this id, and that item's id.
        /// </summary>
        public GroupModifier GetGroupModifier(string id, out string parentMenuItemId)
        {
            foreach (var item in _menuItems)
            {
                var groupModifier = item.GetGroupModifier(id);
                if (groupModifier != null)
                {
                    parentMenuItemId = item.Id;
                    return groupModifier;
                }
            }

            parentMenuItemId = null;
            return null;
        }

        public Modifier GetModifier(string id)
        {
            return id != null && _modifiers.TryGetValue(id, out var modifier) ? modifier : null;
        }

        /// <summary>
        /// The visible top-level categories, in their root sort order.
        /// </summary>
        public List<Category> GetRootCategories()
        {
            return _categories
                .Where(category => category.RootCategory != null && category.IsVisible())
                .OrderBy(category => category.RootCategory.SortOrder)
                .ToList();
        }

        /// <summary>
        /// The visible subcategories of a category, or the root categories for an empty id.
        /// </summary>
        public List<Category> GetVisibleCategories(string categoryId)
        {
            if (string.IsNullOrEmpty(categoryId)) return GetRootCategories();
            var category = GetCategory(categoryId);
            return category == null
                ? new List<Category>()
                : category.GetSubCategories().Where(subCategory => subCategory.IsVisible()).ToList();
        }

        /// <summary>
        /// An item's or a category's own availability wins; items without one take their
        /// category's (set first, by SetAvailabilityIntervalsForMenuItemsByCategory).
        /// </summary>
        public void SetAvailabilityIntervalsForMenuItemsByCategory()
        {
            foreach (var category in _categories)
            {
                category.BaseData.AvailabilityIntervalsInfo = category.BaseData.Availability?.ToInfo();
            }

            foreach (var item in _menuItems)
            {
                var categoryId = item.GetCategoryId();
                var category = categoryId == null ? null : GetCategory(categoryId);
                item.BaseData.AvailabilityIntervalsInfo = category?.BaseData.AvailabilityIntervalsInfo?.Clone();
            }
        }

        public void SetAvailabilityIntervalsForMenuItems()
        {
            foreach (var item in _menuItems.Where(item => item.BaseData.Availability != null))
            {
                item.BaseData.AvailabilityIntervalsInfo = item.BaseData.Availability.ToInfo();
            }
        }

        /// <summary>
        /// Sets each item's lowest price: its base price plus the minimum of each required group.
        /// </summary>
        public void CalculateItemMinimalPrice()
        {
            foreach (var item in _menuItems)
            {
                item.MinimalPrice = item.Price + item.GroupModifiers
                    .Where(group => group.Required)
                    .Sum(group => group.GetMinimumGroupPrice());
            }
        }

        /// <summary>
        /// Adds the root category that lists the gift positions, when the menu has any.
        /// </summary>
        public void CreateRootGiftCategory()
        {
            _categoryData.RemoveAll(category => category.Id == RootGiftCategoryId);
            _categoriesCache = null;
            if (!_menuItemData.OfType<GiftPositionData>().Any()) return;
            var data = new CategoryData
            {
                Id = RootGiftCategoryId,
                Label = DigitalOrderingTexts.DO_REDEEM_PRESENT_TITLE,
                Visibility = DoVisibility.Active,
                IsGiftCategory = true,
                RootCategory = new CategoryData.RootCategorySetting { SortOrder = long.MinValue }
            };
            _categoryData.Add(data);
            _categoriesCache = null;
        }

        /// <summary>
        /// Builds again the gift positions from the loyalty presents linked to digital ordering:
        /// one per linked menu item found in this menu, or one from the present itself.
        /// </summary>
        public void CreateLinkedGifts()
        {
            _menuItemData.RemoveAll(item => item is GiftPositionData);
            _menuItemsCache = null;
            var presents = LoyaltyModule.Instance?.Presents;
            if (presents == null) return;
            foreach (var present in presents.Where(present => present.IsDoLinkedPresent()))
            {
                var linkedItems = present.DigitalOrderingLinkedItems
                    .Select(linked => GetMenuItem(linked.Uid))
                    .Where(item => item != null && !(item is GiftPosition))
                    .ToList();
                var gifts = linkedItems.Any()
                    ? linkedItems.Select(item => GiftPositionData.CreateByMenuPosition(present, item.BaseData, RootGiftCategoryId))
                    : new[] { GiftPositionData.CreateByPresent(present, null, RootGiftCategoryId) };
                _menuItemData.AddRange(gifts);
                _menuItemsCache = null;
            }
        }

        public void SetupImages()
        {
            foreach (var category in _categories) category.BaseData.SetupImage();
            foreach (var item in _menuItems) item.BaseData.SetupImage();
            foreach (var modifier in _modifiers.Values) modifier.BaseData.SetupImage();
        }

        public List<LPImage> GetImages()
        {
            return _categories.Select(category => category.Image)
                .Concat(_menuItems.Select(item => item.Image))
                .Concat(_modifiers.Values.Select(modifier => modifier.Image))
                .Where(image => image != null)
                .Distinct()
                .ToList();
        }
    }
}
