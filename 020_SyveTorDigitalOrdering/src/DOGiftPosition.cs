/*
 * Wraps a loyalty present as an orderable position priced in points. The present is fetched from
 * Engine content by LinkedPresentId on every access. The JSON constructor copies title, price and
 * image from the present and, when a linked menu item exists, borrows its description and modifier
 * settings.
 */
using System;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class DOGiftPosition : DOPosition
    {
        public Loyalty.Model.Present LinkedPresent => Engine.Instance.Content.GetCard(LinkedPresentId) as Loyalty.Model.Present;
        public int LinkedPresentId { get; set; }
        public int MenuPositionId { get; set; }

        public override bool NeedToShowCoin => true;

        /// <summary>
        /// Presents hidden after use can be added once; others up to 20.
        /// </summary>
        public override int MaxCountToUse => !LinkedPresent.MoveToHiddenAfterUse ? 20 : 1;

        public override string FormattedPrice => LinkedPresent.GetPrice().ToString();

        public DOGiftPosition(string title, int price)
        {
            Title = title;
            Price = price;
        }

        /// <summary>
        /// Newtonsoft.Json calls this constructor on deserialization, matching parameters to JSON
        /// properties by name.
        /// </summary>
        [JsonConstructor]
        public DOGiftPosition(int linkedPresentId, int linkedItemId, int categoryId, bool usePositionData = false)
        {
            LinkedPresentId = linkedPresentId;
            var present = Engine.Instance.Content.GetCard(linkedPresentId) as Loyalty.Model.Present;
            MenuPositionId = linkedItemId;
            // Example: item 5, category 2, present 10 gives 2147483647 - 17 = 2147483630.
            Id = int.MaxValue - linkedItemId - categoryId - linkedPresentId;
            CategoryId = categoryId;
            Title = LinkedPresent.PreviewText;
            Price = LinkedPresent.GetPrice();
            Image = LinkedPresent.PreviewImage;

            if (present.DigitalOrderingLinkedItems != null && linkedItemId > 0) {
                var menuItem = DigitalOrderingModule.Instance.GetMenuPosition(linkedItemId);
                if (menuItem != null) {
                    // With usePositionData, title and image come from the menu item while the
                    // price stays the present's point price.
                    if (usePositionData) {
                        Title = menuItem.Title;
                        Price = LinkedPresent.GetPrice();
                        Image = menuItem.Image;
                    }
                    MenuPositionId = menuItem.Id;
                    Description = menuItem.Description;
                    GroupModifiersSettings = menuItem.GroupModifiersSettings;
                } else {
                    Description = present.ShortDescription;
                }
            } else {
                Description = present.ShortDescription;
            }
        }

        /// <summary>
        /// A present counts as a discount when it links a digital-ordering discount id above 0.
        /// </summary>
        public bool IsDiscount() => LinkedPresent.DigitalOrderingLinkedDiscountId > 0;

        /// <summary>
        /// Returns null when no discount in Engine content matches the id.
        /// </summary>
        public Discount GetDiscount() => Engine.Instance.Content.Discounts.FirstOrDefault(arg => arg.Id == LinkedPresent.DigitalOrderingLinkedDiscountId);

        public override MainScreenElementType GetScreenCardType(ApplicationScreenType type = ApplicationScreenType.UNKNOWN)
        {
            return MainScreenElementType.PRESENTS_LIST_ITEM;
        }
    }
}
