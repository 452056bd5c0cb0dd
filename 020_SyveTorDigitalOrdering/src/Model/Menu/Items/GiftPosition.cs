/*
 * Extends MenuItem into a gift backed by a loyalty Present. It adds a points-based price text, a
 * use limit and child gift positions. From the linked present it loads the campaign rules: the
 * required item ids, the all-or-any mode and the error texts in each language.
 * CheckIsCampaignGiftAvailable checks the cart against those rules and logs each check.
 * GetErrorMessageForCheckout supplies the matching text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering.Model.Menu.Items
{
    public class GiftPosition : MenuItem
    {
        private GiftPositionData GiftPositionData => BaseData as GiftPositionData;

        public List<string> RequiredItems;
        private Dictionary<int, string> ErrorMessages;

        public string MenuItemUuid => GiftPositionData.MenuItemUuid;

        public int LinkedPresentId => GiftPositionData.LinkedPresentId;

        public Present LinkedPresent => GiftPositionData.LinkedPresent;

        /// <summary>
        /// A present that moves to hidden after use may be used once. Any other present may be used
        /// up to 20 times.
        /// </summary>
        public override int MaxCountToUse => LinkedPresent.MoveToHiddenAfterUse ? 1 : 20;

        public override string FormattedPrice
        {
            get
            {
                var points = Prices.PointsCount;
                // Zero points show the free text only when the partner does not require paying for
                // presents. Otherwise the point count is formatted after a cast to int.
                if (points == 0 && !PartnerModule.Instance.IsNeedToPayForPresents()) return I18N.FREE;
                return Formatter.FormatAmountPoints((int) points);
            }
        }

        public bool IsSubscriptionItem => LinkedPresent.IsSubscriptionItem;

        public List<GiftPosition> ChildPositions
        {
            get
            {
                var childPositions = new List<GiftPosition>();
                // New GiftPosition objects are built on every read, so the same instances are
                // never returned twice.
                foreach (var item in GiftPositionData.ChildPositions) childPositions.Add(new GiftPosition(item, MenuIdentifier));
                return childPositions;
            }
        }

        public GiftPosition(GiftPositionData giftPositionData, MenuIdentificator menuIdentifier) : base(giftPositionData, menuIdentifier)
        {
            InitializeCampaighParameters();
        }

        public virtual bool IsDiscount() => LinkedPresent.DigitalOrderingLinkedDiscountId > 0;

        public virtual Discount GetDiscount() => LoyaltyModule.Instance.Discounts.FirstOrDefault(arg => arg.Id == LinkedPresent.DigitalOrderingLinkedDiscountId);

        /// <summary>
        /// Инициализация параметров для проверки, добавлен ли обязательный товар или нет
        /// </summary>
        /// <param name="linkedPresent">связанная сущность </param>
        public void InitializeCampaighParameters(Present linkedPresent = null)
        {
            // An explicit present takes precedence over LinkedPresent. Without a campaign the
            // lists are empty instead of null, which also makes IsCampaighPosition false.
            var linkedEntity = linkedPresent ?? LinkedPresent;
            if (linkedEntity != null && linkedEntity.IsCampaighPosition)
            {
                RequiredItems = linkedEntity.RequiredItems;
                ErrorMessages = linkedEntity.ErrorMessages;
                IsAllItemsRequired = linkedEntity.IsAllItemsRequired;
            }
            else
            {
                RequiredItems = new List<string>();
                ErrorMessages = new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// Показывает, что для данной позиции заданы обязательные товары
        /// </summary>
        public bool IsCampaighPosition
        {
            get
            {
                // Lazily fills the campaign fields if they have not been set yet.
                if(RequiredItems == null)
                    InitializeCampaighParameters();
                
                return RequiredItems?.Any() == true;
            }
        }

        public bool IsAllItemsRequired;

        /// <param name="currentItemsIds">Список Id товаров </param>
        public bool CheckIsCampaignGiftAvailable( List<string> currentItemsIds, out List<string>notAddedItems, out bool isUnavailableAtAll) {
            
            // With no required items the gift is available, and notAddedItems is null rather than
            // an empty list.
            if (RequiredItems?.Any() != true)
            {
                notAddedItems = null;
                isUnavailableAtAll = false;
                return true; 
            }

            var builder = new StringBuilder("Check Is Campaign Gift Available");
            // Each required id is looked up in the current menu. Ids the menu lacks become null
            // entries, which are logged as NOT_AVAILABLE_ITEM and counted as not orderable.
            var items = RequiredItems.Select(item => DigitalOrderingModule.Instance.CurrentMenu.GetMenuItem(item)).ToList();
            var requiredStringItems = items.Select(requiredItem => requiredItem?.Label ?? "NOT_AVAILABLE_ITEM").ToArray();
            var availableToOrderBoolean = items.Count(item => item?.IsAvailableToOrder() == true);
            builder.AppendLine()
                   .Append($"GiftPosition: " + Label + ", " + Id)
                   .AppendLine()
                   .Append("RequiredItems: " + string.Join(",", requiredStringItems))
                   .AppendLine()
                   .Append($"Count of AvailableToOrder items: {availableToOrderBoolean}");
            LpLogger.LOG_I(builder.ToString());

            // Splits the required ids into those in the cart and those not in it. The ids not in
            // it are returned as notAddedItems.
            var groups = RequiredItems.GroupBy(item => currentItemsIds.Contains(item)).ToList();

            List<string> availableItems = new List<string>();
            List<string> notAvailableItems = new List<string>();
            
            foreach (var itemGroup in groups)
            {
                if (itemGroup.Key)
                    availableItems = itemGroup.ToList();
                else
                    notAvailableItems = itemGroup.ToList();
            }

            notAddedItems = notAvailableItems;
            //Если все необходимые товары не доступны к заказу.
            isUnavailableAtAll = items.All(item => item == null) || IsAllItemsRequired && items.Contains(null);
            
            // Example: required ids a and b with a cart holding only a. All-required mode returns
            // false with notAddedItems containing b. Any mode returns true.
            return IsAllItemsRequired ? !notAvailableItems.Any() : availableItems.Any();
        }

        /// <summary>
        /// Возвращает сообщение с ошибкой, которая отображается в корзине, если не наняты товары, необходимые для получения подарка
        /// </summary>
        public string GetErrorMessageForCheckout(int currentLanguageId)
        {
            if(ErrorMessages is null)
                return string.Empty;
            
            // Language id 0 takes the first stored message. For any other id, a missing or empty
            // entry gives an empty string.
            if (currentLanguageId == 0 && ErrorMessages.Any())
                return ErrorMessages.FirstOrDefault().Value ?? string.Empty;
            return !ErrorMessages.TryGetValue(currentLanguageId, out var result) || string.IsNullOrEmpty(result)
                ? string.Empty
                : result;
        }
    }
}
