/*
 * Computes which combo modifiers stay visible when a product or pizza base is picked inside a
 * combo, and builds texts and analytics data for ordering screens. ProcessLinkedMenuItem parses
 * the picked modifier's pos id and gathers the combo's cart modifiers. It finds the linked menu
 * item and splits the combo item's modifier pos ids into shown and hidden sets. It then hands the
 * matched pairs to UpdateGroupModifiersLimits, which writes quantity limits, images and default
 * selections onto the cart's group modifiers in place. The other methods build the status time
 * text, weekday names, campaign gift error messages and analytics item lists, and the analytics
 * overloads all end in the list overload.
 */
using SyveTor.Content;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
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
using SyveTor.Languages;
using SyveTor.Loyalty;
using SyveTor.Offer;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Texts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingModule : ControllableModule<DigitalOrderingModule, DigitalOrderingModel, DigitalOrderingController, IDigitalOrderingFrontend>, ISyncHandler, IDigitalOrderingModuleHandler, ICardHandler, IModule, ILoyaltyControllerHandler, IUrlOpenHandler, IOfferControllerHandler, IOrderDetails, IRegisterHandler, ISmartLandingsHandler, IPartnerInfoHandler
    {
        /// <summary>
        /// The task is started and discarded, so the caller does not wait for the orders refresh,
        /// and an exception inside it is not observed here. When the flag is false the task does
        /// nothing.
        /// </summary>
        void IDigitalOrderingModuleHandler.UpdateOrdersAndMainScreenIfNeeded(bool isNeedToUpdateMainScreen)
        {
            _ = Task.Run(async () =>
            {
                if (isNeedToUpdateMainScreen)
                {
                    await Instance.UpdateOrders(false);
                    Controller.UpdateMainScreen();
                }
            });
        }

        /// <summary>
        /// A UI check always uses the wider product-or-pizza-base pattern; otherwise the partner
        /// setting decides between the wide pattern and the pizza-base-only pattern.
        /// </summary>
        public bool IsSelectingPizzaBase(string cardModifierPosId, bool isUiCheck = false)
        {
            return (isUiCheck || PartnerModule.Instance.IsRemoveToppingsExtendedLogicForStartersEnabled())
                ? RegularExpressions.IsSelectingProductOrPizzaBase(cardModifierPosId)
                : RegularExpressions.IsSelectingPizzaBase(cardModifierPosId);
        }

        /// <summary>
        /// Outputs are the pos ids of combo modifiers to hide and to show, plus a flag telling the
        /// caller to refresh all groups. Only groups whose label starts with stageName are
        /// searched.
        /// </summary>
        public void ProcessLinkedMenuItem(
            CartMenuItem _cartItem,
            string cartModifierPosId,
            out List<string> hiddenItems,
            out List<string> shownItems,
            out bool needToUpdateAll,
            string stageName = "")
        {
            // On a parse failure every output is null or false, so callers must accept null lists.
            // The same null or false result is returned when no linked item is found.
            if (!RegularExpressions.IsSelectingProductOrPizzaBase(cartModifierPosId, out string itemComboPrefix, out string productOrPizzaBaseId))
            {
                LpLogger.LOG_I($"Something went wrong during Remove Toppings parsing. Item Id: {_cartItem.Id}, Label: {_cartItem.Label}");
                hiddenItems = null;
                shownItems = null;
                needToUpdateAll = false;
                return;
            }

            var allComboCartModifiers = new List<CartModifier>();
            // All cart modifiers of the matching groups are flattened into one list. Both the
            // combo-item filter and the lookup of the picked modifier search this list.
            _cartItem.CartGroupModifiers.Where(cartModifier => cartModifier.Label.StartsWith(stageName)).ToList().ForEach(group =>
            {
                allComboCartModifiers.AddRange(group.CartModifiers);
            });

            // Keeps only the modifiers that belong to the combo item named by the prefix parsed
            // from the picked modifier's pos id.
            var currentComboItemModifiers = (from comboModifier in allComboCartModifiers
                            where RegularExpressions.IsModifierForComboItem(comboModifier.Modifier.PosId, itemComboPrefix)
                            select comboModifier).ToList();

            var allComboModifiersPosIds = (from modifier in currentComboItemModifiers
                                    select modifier.Modifier.PosId).ToList();

            // The picked modifier is matched by exact pos id, and its linked menu item is the
            // product whose modifiers decide what stays visible.
            var selectedComboParentProduct = (from mod in allComboCartModifiers where mod.Modifier.PosId == cartModifierPosId select mod).FirstOrDefault()?.GetLinkedItem();

            // Null here means either that no cart modifier has this pos id or that the one found
            // has no linked item.
            if (selectedComboParentProduct == null)
            {
                LpLogger.LOG_I($"ProcessLinkedMenuItem: item not found. Product ID: {productOrPizzaBaseId}");
                hiddenItems = null;
                shownItems = null;
                needToUpdateAll = false;
                return;
            }

            LpLogger.LOG_I($"ProcessLinkedMenuItem: item found. Product Label: {selectedComboParentProduct.Label}");

            var itemProductModifiers = new List<DigitalOrdering.Model.Menu.Modifier>();
            selectedComboParentProduct.GroupModifiers.ToList().ForEach(group =>
            {
                itemProductModifiers.AddRange(group.Modifiers);
            });

            // Only product modifiers of the linked item count, stored in the pos id form they take
            // inside a combo, so they can be compared with the combo ids below.
            var itemProductModifiersPosIds = new List<string>();
            itemProductModifiers.ForEach(modifier =>
            {
                if (RegularExpressions.IsProductModifier(modifier.PosId, out string posIdForProductModifierInCombo))
                {
                    itemProductModifiersPosIds.Add(posIdForProductModifierInCombo);
                }
            });

            var hiddenItemsModifierPositionIds = new List<string>();
            var shownItemsModifierPositionIds = new List<string>();

            var linkedModifiers = new List<Tuple<CartModifier, DigitalOrdering.Model.Menu.Modifier>>();
            // Each combo modifier is shown if the linked product offers the same modifier, and
            // hidden otherwise. For example, if the product has two product modifiers and the
            // combo item has three modifiers, one of which has no match, two ids are shown and one
            // is hidden.
            foreach (string posId in allComboModifiersPosIds)
            {
                // The return value can be ignored because every id in this loop already passed the
                // same check when the combo modifiers were filtered.
                RegularExpressions.IsModifierForComboItem(posId, itemComboPrefix, out string modifierInComboPosId);

                if (itemProductModifiersPosIds.Contains(modifierInComboPosId))
                {
                    shownItemsModifierPositionIds.Add(posId);
                    // Both sides are found by substring match and the first hit is taken. Either
                    // side may be null, and UpdateGroupModifiersLimits drops such pairs.
                    linkedModifiers.Add(new Tuple<CartModifier, DigitalOrdering.Model.Menu.Modifier>(
                        currentComboItemModifiers.FirstOrDefault(mod => mod.Modifier.PosId.Contains(posId)),
                        itemProductModifiers.FirstOrDefault(productMod => productMod.PosId.Contains(modifierInComboPosId))
                    ));
                }
                else
                {
                    hiddenItemsModifierPositionIds.Add(posId);
                }
            }

            var _needToUpdateAll = UpdateGroupModifiersLimits(selectedComboParentProduct, _cartItem, linkedModifiers);

            hiddenItems = hiddenItemsModifierPositionIds;
            shownItems = shownItemsModifierPositionIds;
            needToUpdateAll = _needToUpdateAll;
        }

        /// <summary>
        /// Each linked cart group takes on the limits, images and defaults of its counterpart group
        /// in the linked product. Returns true when any cart group had no maximum or a larger
        /// maximum than the product's group.
        /// </summary>
        private bool UpdateGroupModifiersLimits(MenuItem parentPizza, CartMenuItem selectedCombo, List<Tuple<CartModifier, DigitalOrdering.Model.Menu.Modifier>> linkedModifiers)
        {
            bool _needToUpdateAll = false;
            // Pairs are reduced to one per cart group, so if several linked modifiers share a cart
            // group, only the product group of the first pair is applied.
            var groupModifiersPairs = (from linkedPair in linkedModifiers
                                       where linkedPair.Item1 != null && linkedPair.Item2 != null
                                       select new Tuple<CartGroupModifier, GroupModifier>(linkedPair.Item1.GetParentGroupModifier(selectedCombo), linkedPair.Item2.GetParentGroupModifier(parentPizza)))
                .DistinctBy<Tuple<CartGroupModifier, GroupModifier>, CartGroupModifier>(item => item.Item1)
                .ToList();

            LpLogger.LOG_D("Линкованная пицца: " + parentPizza.Label);

            foreach (Tuple<CartGroupModifier, GroupModifier> pair in groupModifiersPairs)
            {
                LpLogger.LOG_D($"Линкованная группа итемов: {pair.Item1.GroupModifier.Label} + {pair.Item2.Label}");
                GroupModifierData groupSettings = pair.Item1.GroupModifier.BaseData;

                // A max of 0 or a max that shrinks counts as a change the caller must apply to all
                // groups. For example, a cart max of 5 against a product max of 3 sets the flag,
                // while 2 against 3 does not.
                if ((groupSettings.Max.Quantity == 0) || (groupSettings.Max.Quantity > pair.Item2.Max.Quantity))
                {
                    _needToUpdateAll = true;
                }

                // The limits are written straight onto the group modifier reached from the cart
                // group, not onto a copy made here.
                pair.Item1.GroupModifier.BaseData.Max.Quantity = pair.Item2.Max.Quantity;
                pair.Item1.GroupModifier.BaseData.Min.Quantity = pair.Item2.Min.Quantity;

                // For each product modifier in the linked group, the first cart modifier whose pos
                // id contains the in-combo id receives the product modifier's image and image URL.
                foreach (DigitalOrdering.Model.Menu.Modifier modifier in pair.Item2.Modifiers)
                {
                    if (!RegularExpressions.IsProductModifier(modifier.PosId, out string posId))
                    {
                        continue;
                    }
                    // The id is found first and the modifier is then found again by that id.
                    // Non-product modifiers are skipped.
                    string idOfNewMod = pair.Item1.GroupModifier.Modifiers.FirstOrDefault(mod => mod.PosId.Contains(posId))?.Id;
                    if (idOfNewMod != null)
                    {
                        DigitalOrdering.Model.Menu.Modifier newMod = pair.Item1.GroupModifier.Modifiers.FirstOrDefault(mod => mod.Id == idOfNewMod);
                        if (newMod != null)
                        {
                            newMod.BaseData.ImageUrl = modifier.BaseData.ImageUrl;
                            newMod.BaseData.Image = modifier.BaseData.Image;
                        }
                    }
                }

                // The product group's default modifiers are marked as selected in the cart group's
                // settings. Settings that were already selected are not cleared here.
                foreach (string defaultModId in pair.Item2.DefaultModifierIds)
                {
                    if (!RegularExpressions.IsProductModifier(pair.Item2.GetModifier(defaultModId).PosId, out string posId))
                    {
                        continue;
                    }
                    string idOfNewDefaultMod = pair.Item1.GroupModifier.Modifiers.FirstOrDefault(mod => mod.PosId.Contains(posId))?.Id;

                    if (idOfNewDefaultMod != null)
                    {
                        pair.Item1.GroupModifier.BaseData.ModifierSettings.FirstOrDefault(setting => setting.ModifierId == idOfNewDefaultMod)
                            .Selected = true;
                    }
                }
            }

            return _needToUpdateAll;
        }

        /// <summary>
        /// When the partner hides ASAP times, ASAP orders show the plain ASAP text; all other
        /// orders show their formatted time.
        /// </summary>
        public string GetTimeTextForStatusScreen(DOPaidOrder order)
        {
            return (PartnerModule.Instance.SpecificSettings.IsHideTimeAsap() && order.CompleteOrderType == DOOrder.CompleteOrderTypes.Asap)
                ? I18N.ORDERING_TIME_ASAP_WITHOUT_PARAMS
                : order.GetFormattedTimeValue();
        }

        /// <summary>
        /// Every defined DayOfWeek has a text, so the empty default only applies to values cast
        /// from numbers outside the enum.
        /// </summary>
        public string GetTextForDayWithPosition(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Monday:
                    return I18N.MONDAY_TEXT;
                case DayOfWeek.Tuesday:
                    return I18N.TUESDAY_TEXT;
                case DayOfWeek.Wednesday:
                    return I18N.WEDNESDAY_TEXT;
                case DayOfWeek.Thursday:
                    return I18N.THURSDAY_TEXT;
                case DayOfWeek.Friday:
                    return I18N.FRIDAY_TEXT;
                case DayOfWeek.Saturday:
                    return I18N.SATURDAY_TEXT;
                case DayOfWeek.Sunday:
                    return I18N.SUNDAY_TEXT;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns an empty string when the gift's campaign requirements are met by the cart's
        /// entity ids. Otherwise it returns the gift's own checkout message for the selected
        /// language, or a message built from a template. isBlockedGift is always set by the
        /// availability check.
        /// </summary>
        public string GetCampaighGiftLimitsErrorMessage(GiftPosition gift, out bool isBlockedGift)
        {
            var cartEntitiesIds = CurrentOrder.Cart.Entities.Select(entity => entity.Id).ToList();
            var limitedByIds = gift.CheckIsCampaignGiftAvailable(cartEntitiesIds,out var missedIds, out isBlockedGift);

            string errorMessage = string.Empty;
            if (!limitedByIds)
            {
                // A gift-specific message in the last selected language takes priority over the
                // generic templates.
                string messageForAvailableLanguage = gift.GetErrorMessageForCheckout(LanguagesModule.Instance.LastSelectedLanguageId);

                if (isBlockedGift)
                {
                    LpLogger.LOG_W($"Gift {gift.Label} is blocked and can't be purchased.");
                }

                if (!string.IsNullOrEmpty(messageForAvailableLanguage))
                {
                    return messageForAvailableLanguage;
                }
                else
                {
                    var debugInfo = new StringBuilder($"Processing campaign gift. Gift ID: {gift.Id}, Label: {gift.Label}").AppendLine().Append($"Error Message for language {LanguagesModule.Instance.LastSelectedLanguageId} not found");

                    // The template depends on whether all listed items are required or just one of
                    // them. The missing item labels fill its placeholder.
                    string errorPattern = gift.IsAllItemsRequired
                    ? I18N.ALL_REQUIRED_ITEMS_FOR_DISCOUNT
                    : I18N.REQUIRED_ITEM_FOR_DISCOUNT;

                    // Ids that are not in the current menu give null labels. These are logged with
                    // all missing ids, and the remaining labels are still used.
                    var itemLabels = missedIds.Select(id => Instance.CurrentMenu.GetMenuItem(id)?.Label).ToList();

                    if (itemLabels.Contains(null))
                    {
                        debugInfo.AppendLine().Append("Can't parse one of IDs during discount restrictions processing. IDs: " + String.Join(", ", missedIds));
                        LpLogger.LOG_W(debugInfo.ToString());
                        // This filter also removes empty labels, not just null ones.
                        itemLabels = itemLabels.Where(item => !string.IsNullOrEmpty(item)).ToList();
                    }
                    else
                    {
                        LpLogger.LOG_I(debugInfo.ToString());
                    }

                    var formattedItemLabels = new StringBuilder();
                    foreach (string label in itemLabels)
                    {
                        // Each label is preceded by a line break, so labels A and B become a
                        // break, A, a break, then B, and the list starts on a new line under the
                        // template text.
                        formattedItemLabels.AppendLine().Append(label);
                    }

                    errorMessage = string.Format(errorPattern, formattedItemLabels.ToString());
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// A single cart item is wrapped in a one-element list, so its analytics Id always gets
        /// index 0.
        /// </summary>
        public List<AnalyticItemStructure> GetFormattedDictionaryForAnalytics(CartMenuItem entity)
        {
            return GetFormattedDictionaryForAnalytics(new List<CartMenuItem>{ entity});
        }

        /// <summary>
        /// Builds one analytics record per entity, in input order. The Id joins a running index
        /// with the item id and replaces hyphens with underscores; for example, index 1 and id
        /// ab-cd give i1_ab_cd.
        /// </summary>
        public List<AnalyticItemStructure> GetFormattedDictionaryForAnalytics(IList<CartMenuItem> entities)
        {
            var itemsList = new List<AnalyticItemStructure>();
            int itemIndex = 0;
            string outletId = string.Empty;
            // Delivery and catering orders report the outlet tied to the delivery district; other
            // orders report the order's own outlet, and an empty string is used when no order
            // exists.
            if (CurrentOrder?.IsDeliveryOrCatering() == true)
            {
                outletId = (CurrentOrder?.CurrentZone as DODistrict)?.AssociatedOutletId.ToString() ?? string.Empty;
            }
            else
            {
                outletId = CurrentOrder?.OutletId.ToString() ?? string.Empty;
            }
            foreach (CartMenuItem itemEntity in entities)
            {
                // Gifts that are not discount items describe the menu item they grant, found by
                // the uuid in their gift data, and report the gift's label as the coupon name.
                if (itemEntity.IsGift && !itemEntity.IsDiscountItem)
                {
                    // The cast assumes that every such gift's base entity is gift position data.
                    var uuid = ((GiftPositionData)itemEntity.BaseEntity).MenuItemUuid;
                    var menuItem = this.CurrentMenu.GetMenuItem(uuid);

                    // menuItem may be null if the uuid is not in the menu. In that case the name
                    // is empty and the id part of Id is empty.
                    itemsList.Add(new AnalyticItemStructure
                    {
                        Id = $"i{itemIndex}_{menuItem?.Id}".Replace("-", "_"),
                        ItemName = menuItem?.Label?.Replace("-", "_") ?? string.Empty,
                        ItemCategory = menuItem?.GetCategoryName(),
                        ItemBrand = PartnerModule.Instance.ApplicationName,
                        Quantity = itemEntity.Count,
                        ItemPrice = (double)itemEntity.GetPresentPriceValue(),
                        Location = GetAddressString(string.Empty),
                        ShippingInfo = CurrentOrder.IsDeliveryOrCatering() ? "Delivery Order" : "Pickup Order",
                        OutletId = outletId,
                        IsGiftItem = true,
                        CouponName = (itemEntity.BaseEntity.Label)?.Replace("-", "_") ?? string.Empty,
                        TransactionId = CurrentOrder.OrderId.ToString()
                    });
                }
                else
                {
                    // Regular items report the total menu items price from their own cart entry,
                    // while gifts above report the present price.
                    itemsList.Add(new AnalyticItemStructure
                    {
                        Id = $"i{itemIndex}_{itemEntity.Id}".Replace("-", "_"),
                        ItemName = (itemEntity.BaseEntity.Label)?.Replace("-", "_") ?? string.Empty,
                        ItemCategory = itemEntity.MenuItem.GetCategoryName(),
                        ItemBrand = PartnerModule.Instance.ApplicationName,
                        Quantity = itemEntity.Count,
                        ItemPrice = (double)itemEntity.GetTotalMenuItemsPrice(),
                        Location = GetAddressString(string.Empty),
                        ShippingInfo = CurrentOrder.IsDeliveryOrCatering() ? "Delivery Order" : "Pickup Order",
                        OutletId = outletId,
                        IsGiftItem = false,
                        TransactionId = CurrentOrder.OrderId.ToString()
                    });
                }
                // The index counts every entity, gift or not, so Ids stay unique within one call.
                itemIndex++;
            }

            return itemsList;
        }

        /// <summary>
        /// The menu item is wrapped in a new cart item, so its count and price come from that new
        /// cart item rather than from anything already in the cart.
        /// </summary>
        public List<AnalyticItemStructure> GetFormattedDictionaryForAnalytics(MenuItem entity)
        {
            return GetFormattedDictionaryForAnalytics(new List<CartMenuItem>{ new CartMenuItem(entity) });
        }
    }
}
