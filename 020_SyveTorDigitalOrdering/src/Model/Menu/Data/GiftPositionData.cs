/*
 * Builds a menu position tied to a loyalty present, which it stores only by id and finds again
 * through LoyaltyModule on every access. Both factories run the shared private constructor, which
 * sets the id, points price, category sort order and minimum order amount. CreateByMenuPosition
 * then takes label, image and description from the menu item. CreateByPresent takes them from the
 * present and uses the menu item only for modifiers, POS codes and money price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Images;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    [Serializable]
    public class GiftPositionData : MenuItemData
    {

        public string MenuItemUuid { get; }

        public int LinkedPresentId { get; }

        /// <summary>
        /// Looks the present up in LoyaltyModule's list on each read and gives null when no present
        /// with this id is loaded.
        /// </summary>
        public Present LinkedPresent => LoyaltyModule.Instance.Presents.FirstOrDefault(p => p.Id == LinkedPresentId);

        public decimal MinDoOrderAmount { get; set; }

        public List<GiftPositionData> ChildPositions { get; } = new List<GiftPositionData>();

        [JsonConstructor]
        private GiftPositionData()
        {
            // Deserializer only
        }

        /// <summary>
        /// A blank uuid becomes null, and concatenating null adds nothing. So uuid "abc" with
        /// present 7 gives Id "abc7", and a blank uuid gives "7".
        /// </summary>
        private GiftPositionData(Present present, string menuItemUuid, string categoryId)
        {
            LinkedPresentId = present.Id;
            MenuItemUuid = string.IsNullOrWhiteSpace(menuItemUuid) ? null : menuItemUuid;
            Id = MenuItemUuid + LinkedPresentId;
            Image = present.PreviewImage;
            // Reads the present back through LinkedPresent, so the present must already be in
            // LoyaltyModule's list.
            Prices.PointsCount = LinkedPresent.GetPriceInPoints();
            CategorySettings.Add(new CategorySetting()
            {
                CategoryId = categoryId,
                SortOrder = long.MaxValue - present.Priority
            });
            MinDoOrderAmount = present.MinDoOrderAmount;
        }

        /// <summary>
        /// doMenuItem must not be null here, since its fields are read directly.
        /// </summary>
        public static GiftPositionData CreateByMenuPosition(Present present, MenuItemData doMenuItem,
            string parentCategoryId)
        {
            var res = new GiftPositionData(present, doMenuItem.Id, parentCategoryId);
            res.Description = doMenuItem.Description;
            res.GroupModifiers = doMenuItem.GroupModifiers;
            res.PosCode = doMenuItem.PosCode;
            res.PosId = doMenuItem.PosId;


            res.Label = doMenuItem.Label;
            res.Image = doMenuItem.Image;
            res.Prices.Money = doMenuItem.Prices.Money;


            LpLogger.LOG_D($@"create GiftPosition by menu position {doMenuItem.Id} for present: {present.Id}");
            return res;
        }

        /// <summary>
        /// doMenuItem may be null: the id then comes from the present alone, and no modifiers, POS
        /// codes or money price are copied.
        /// </summary>
        public static GiftPositionData CreateByPresent(Present present, MenuItemData doMenuItem,
            string parentCategoryId)
        {
            var res = new GiftPositionData(present, doMenuItem?.Id, parentCategoryId);
            var p = res.LinkedPresent;

            res.Label = p.PreviewText;
            res.Image = p.PreviewImage;
            res.Description = present.ShortDescription;

            if (doMenuItem != null)
            {
                res.GroupModifiers = doMenuItem.GroupModifiers;
                res.PosCode = doMenuItem.PosCode;
                res.PosId = doMenuItem.PosId;
                res.Prices.Money = doMenuItem.Prices.Money;
            }

            LpLogger.LOG_D(
                $@"create gift: {res} by present {present.Id} for menu item: {doMenuItem} ");

            return res;
        }
    }
}
