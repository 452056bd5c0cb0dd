using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Modules;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Loyalty;
using SyveTor.Messages;
using SyveTor.Messages.ChooserMessages;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// The controller's state between screens (a call-to-action target to open in the menu) and
    /// the checks the ordering flow makes before it shows a screen.
    /// </summary>
    public partial class DigitalOrderingController
    {
        /// <summary>
        /// A menu item or a category a call to action asked for; the menu opens on it once.
        /// </summary>
        private string _ctaPositionUuidForGettingInDO;
        private string _ctaMenuCategoryUuid;

        /// <summary>
        /// Set when the guest chose to go on below the minimal order sum, to remind them again.
        /// </summary>
        private bool _needToShowMinSumForOrderDialogNextTime;

        /// <summary>
        /// The paid orders, the latest first.
        /// </summary>
        private IEnumerable<DOPaidOrder> LastPaidOrder => Module.Orders?.OrderBy(order => order);

        /// <summary>
        /// Shows the menu: on the call-to-action item or category when one is waiting, else its
        /// root.
        /// </summary>
        private Task PrepareAndShowMenu()
        {
            var gift = _presentForGettingInDO == null
                ? null
                : CurrentOrder.GetMenu().MenuItems.OfType<GiftPosition>().FirstOrDefault(item => item.LinkedPresentId == _presentForGettingInDO.Id);
            _presentForGettingInDO = null;
            var positionUuid = gift?.Id ?? _ctaPositionUuidForGettingInDO;
            var categoryUuid = _ctaMenuCategoryUuid;
            _ctaPositionUuidForGettingInDO = null;
            _ctaMenuCategoryUuid = null;

            if (!string.IsNullOrEmpty(positionUuid) && CurrentOrder.GetMenu().GetMenuItem(positionUuid) != null)
            {
                Frontend.ShowDoMenuItemScreen(positionUuid);
                return Task.CompletedTask;
            }

            var category = string.IsNullOrEmpty(categoryUuid) ? null : CurrentOrder.GetMenu().GetCategory(categoryUuid);
            if (category != null)
            {
                Frontend.ShowDoCategoryScreen(category);
                return Task.CompletedTask;
            }

            Frontend.ShowDigitalOrderingMenuScreen();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Gives the processes the guest can order with now (possibly none); false, after telling
        /// the guest, when the partner has no ordering processes at all.
        /// </summary>
        private bool IsProcessesAvailable(out List<DOProcess> processes)
        {
            processes = Module.GetAvailableProcesses();
            if (Module.Processes.Any())
            {
                return true;
            }

            CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
            return false;
        }

        /// <summary>
        /// A paid order can be ordered again with one of these processes.
        /// </summary>
        private bool IsOrderAvailableToRepeat(DOPaidOrder order, List<DOProcess> processes)
        {
            return order.CanRepeatOrder() && processes.Any(process => process.Id == order.ProcessId);
        }

        private void ShowDoSelectProcessMessage()
        {
            Frontend.ShowDoSelectProcessMessage();
        }

        private void ShowQuicklyOrderToLastAddressMessage(IList<ChooserActionItem> chooserActionItems)
        {
            Frontend.ShowQuicklyOrderToLastAddressMessage(chooserActionItems);
        }

        /// <summary>
        /// The eat-in process when the guest can order to a table now; null (after telling the
        /// guest) when processes cannot be loaded or there is none.
        /// </summary>
        public async Task<DOProcess> GetAvailableEatInProcess()
        {
            var result = await Module.EnsureLoadProcesses();
            if (!result.IsResponseEnsured)
            {
                if (!result.IsConnectionProblemMessageWasShown)
                {
                    CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                }

                return null;
            }

            var process = Module.GetEatInProcess();
            if (process == null)
            {
                CreateOkMessage(I18N.TABLE_SERVICE_CANT_SCAN_QR);
            }

            return process;
        }

        public void CreateErrorScanQrCodeMessage(System.Action okAction)
        {
            CreateOkMessage(I18N.ERROR_QR_CODE_SCAN, okAction);
        }

        public void CreateErrorMessageWhenCartIsNotEmptyQr()
        {
            CreateOkMessage(I18N.TABLE_SERVICE_CANT_SCAN_QR);
        }

        public void ShowMessageWhenTimeIntervalsForOrderIsEmpty()
        {
            CreateOkMessage(I18N.DO_NO_TIMEINTERVALS);
        }

        /// <summary>
        /// Removes from the cart the gifts whose present is gone or hidden (expired); true when
        /// any was removed.
        /// </summary>
        private bool CheckAndRemoveExpirationPresents()
        {
            var expired = CurrentOrder.Cart.Entities
                .Where(entity => entity.MenuItem is GiftPosition gift
                                 && (gift.LinkedPresent == null || gift.LinkedPresent.State == Card.States.Hidden))
                .ToList();
            foreach (var entity in expired)
            {
                CurrentOrder.Cart.RemoveCartEntity(entity);
            }

            return expired.Any();
        }

        /// <summary>
        /// Multi-brand delivery: one address may be served by several brands' districts, and the
        /// guest picks one. A partner feature.
        /// </summary>
        public bool IsNeedToShowMultibrand()
        {
            return Engine.Instance.IsFeatureActive("MULTIBRAND");
        }

        /// <summary>
        /// The current order is kept or dropped: go on with it, or remove it and choose anew.
        /// </summary>
        private void CreateClearOrNotActionSheetMessage()
        {
            var items = new List<BaseChooserMessageItem>
            {
                new BaseChooserMessageItem(I18N.CONTINUE_ORDER, async () => await UpdateAndShowMenu()),
                new BaseChooserMessageItem(I18N.ORDERS_HISTORY_YES_REMOVE_THEM, async () =>
                {
                    Module.DeleteAllCreatedOrders();
                    await TryToShowSelectProcessScreen();
                })
            };
            MessagesModule.Instance.CreateActionSheetMessage(I18N.ORDERS_HISTORY_ALREADY_HAVING_ITEMS, items);
        }

        /// <summary>
        /// Makes a new current order at a paid order's address: its delivery place for delivery
        /// and catering, its outlet otherwise. The menu is shown only when asked.
        /// </summary>
        private async Task<bool> SelectProcessToSameAddress(DoProcessType processType, DOPaidOrder order, bool isNeedToShowMenu)
        {
            string reason = null;
            bool created;
            if (processType.IsDeliveryOrCatering())
            {
                created = order.DeliveryPlace != null &&
                          Module.CreateOrder(processType, order.DeliveryPlace, out reason, order.DistrictId);
            }
            else
            {
                var process = Module.GetAvailableProcesses().FirstOrDefault(p => p.Id == order.ProcessId);
                created = process != null && Module.CreateOrder(process, order.OutletId, out reason);
            }

            if (!created)
            {
                CreateOkMessage(string.IsNullOrWhiteSpace(reason) ? I18N.DO_NO_PROCESSES_FOR_ORDER : reason);
                return false;
            }

            if (isNeedToShowMenu)
            {
                await UpdateAndShowMenu();
            }

            return true;
        }

        /// <summary>
        /// Makes an order of the given process type at the outlet and shows its menu.
        /// </summary>
        private async Task SelectProcessAsync(DoProcessType processType, int outletId)
        {
            var process = Module.GetAvailableProcesses().FirstOrDefault(p => p.Type == processType);
            string reason = null;
            if (process == null || !Module.CreateOrder(process, outletId, out reason))
            {
                CreateOkMessage(string.IsNullOrWhiteSpace(reason) ? I18N.DO_NO_PROCESSES_FOR_ORDER : reason);
                return;
            }

            await UpdateAndShowMenu();
        }

        /// <summary>
        /// A new order from scratch: the single process's map, or the choice of process.
        /// </summary>
        private void StartNewDoProcess(bool isReturnBack)
        {
            if (!IsProcessesAvailable(out var processes))
            {
                return;
            }

            if (processes.Count == 1)
            {
                ShowDoMapScreen(processes[0], isReturnBack);
                return;
            }

            ShowDoSelectProcessMessage();
        }

        /// <summary>
        /// One choice per paid order to order again at its address; choosing it makes the order
        /// and shows the menu.
        /// </summary>
        private IList<ChooserActionItem> GetQuicklyOrderMessageItems(List<DOPaidOrder> orders)
        {
            return orders.Select(order => new ChooserActionItem(
                order.IsDeliveryOrCatering() ? I18N.CTA_LAST_DELIVERY_ADDRESS : I18N.CTA_LAST_PICKUP_ADDRESS,
                order.GetProcessesDialogName(), order.Type, async uuid =>
                {
                    if (await CreateNewOrderWithSameAddress(order))
                    {
                        await UpdateAndShowMenu();
                    }
                })).ToList();
        }

        /// <summary>
        /// Drops the current order and makes a new one at the paid order's address with the paid
        /// order's items (those the menu still has); false when nothing could be put in the cart.
        /// </summary>
        private async Task<bool> ResetCurrentOrderAndMakeNew(DOPaidOrder order)
        {
            Module.DeleteAllCreatedOrders();
            if (!await CreateNewOrderWithSameAddress(order))
            {
                return false;
            }

            var menuResult = await Module.EnsureMenuAsync();
            if (!menuResult.IsResponseEnsured)
            {
                if (!menuResult.IsConnectionProblemMessageWasShown)
                {
                    CreateOkMessage(I18N.CANT_REPEAT_LAST_ORDER);
                }

                return false;
            }

            var (filled, message) = await CurrentOrder.Cart.FillOrdersCartWithPaidOrder(Module.OrderRepeater.Order ?? order);
            Module.OrderRepeater.SetOrder(null);
            if (!filled && !string.IsNullOrWhiteSpace(message))
            {
                CreateOkMessage(message);
            }

            return CurrentOrder.Cart.Entities.Any();
        }

        /// <summary>
        /// A fast-order button of an offer: an order at the outlet, its menu shown.
        /// </summary>
        public async void CreateOrderWithFastOrderType(int outletId, string fastOrderJobUuid)
        {
            await CreateOrderWithFastOrderTypeAsync(fastOrderJobUuid, outletId);
        }

        /// <summary>
        /// False, after telling the guest, when the order is below the minimal sum its gifts need.
        /// </summary>
        public bool ValidateMinSumForOrder(bool isNeedToShowMessage)
        {
            if (CurrentOrder.IsValidSumOfOrder(out var minOrderSum))
            {
                return true;
            }

            if (isNeedToShowMessage)
            {
                CreateOkMessage(Module.GetTextForLimitedMessage(minOrderSum));
            }

            return false;
        }

        /// <summary>
        /// False, after telling the guest (okAction runs on OK), when a campaign gift in the cart
        /// lacks the items it requires; such gifts leave the cart when isNeedToRemoveGift.
        /// </summary>
        public bool CreateCampaighGiftUnavailableDialogIfNeeded(System.Action okAction, bool isNeedToRemoveGift)
        {
            foreach (var entity in CurrentOrder.Cart.Entities.ToList())
            {
                if (!(entity.MenuItem is GiftPosition gift) || !gift.IsCampaighPosition)
                {
                    continue;
                }

                var message = Module.GetCampaighGiftLimitsErrorMessage(gift, out _);
                if (string.IsNullOrEmpty(message))
                {
                    continue;
                }

                if (isNeedToRemoveGift)
                {
                    CurrentOrder.Cart.RemoveCartEntity(entity);
                }

                CreateOkMessage(message, okAction);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Items not available at the chosen time: the guest removes them (then onRemoved runs) or
        /// keeps the former time (onCancel).
        /// </summary>
        public void CreateRemoveUnavailableEntitiesMessage(List<CartMenuItem> unavailableItems, System.Action onRemoved, System.Action onCancel)
        {
            var text = I18N.CHANGE_CART_BECAUSE_OF_TIME_MESSAGE + "\n" + string.Join("\n", unavailableItems.Select(item => item.Label));
            var items = new List<BaseChooserMessageItem>
            {
                new BaseChooserMessageItem(I18N.ORDERS_HISTORY_YES_REMOVE_THEM, () =>
                {
                    foreach (var item in unavailableItems)
                    {
                        CurrentOrder.Cart.RemoveCartEntity(item);
                    }

                    onRemoved?.Invoke();
                }),
                new BaseChooserMessageItem(I18N.CANCEL, () => onCancel?.Invoke())
            };
            MessagesModule.Instance.CreateActionSheetMessage(text, items);
        }

        /// <summary>
        /// True, after telling the guest (cancelAction runs on OK), when the cart holds only a
        /// discount, which cannot be ordered alone.
        /// </summary>
        public bool CreateDiscountOnlyDialogIfNeeded(System.Action cancelAction)
        {
            if (!CurrentOrder.Cart.IsOnlyDiscountInCart())
            {
                return false;
            }

            CreateOkMessage(I18N.ONLY_DISCOUNT_IN_CART_ERROR, cancelAction);
            return true;
        }

        /// <summary>
        /// The present the guest wants to get in an order, and the processes an offer's call to
        /// action allows; both narrow the processes offered (GetAvailableProcesses).
        /// </summary>
        private Loyalty.Model.Present _presentForGettingInDO;
        private List<int> _ctaAvailableProcessIds;

        /// <summary>
        /// A present to get in an order: the ordering starts, and the menu opens on its gift.
        /// </summary>
        public async void OnClickedToGetInOrderButton(Loyalty.Model.Present present)
        {
            _presentForGettingInDO = present;
            await TryToShowSelectProcessScreen();
        }

        /// <summary>
        /// An offer's button to an item or a category: only the processes it allows are offered.
        /// </summary>
        public async void CallToActionContinueToCreateOrder(string uuid, CallToActionType callToActionType, List<int> availableProcessIds)
        {
            _ctaAvailableProcessIds = availableProcessIds;
            await TryToShowCallToActionScreen(uuid, callToActionType);
        }

        /// <summary>
        /// No process while the pending present cannot be got in an order.
        /// </summary>
        public List<DOProcess> ExcludeUnavailableProcessesForPresent(List<DOProcess> processes)
        {
            return _presentForGettingInDO != null && !_presentForGettingInDO.IsDoLinkedPresent()
                ? new List<DOProcess>()
                : processes;
        }

        public List<DOProcess> ExcludeUnavailableProcessesForCta(List<DOProcess> processes)
        {
            return _ctaAvailableProcessIds == null || !_ctaAvailableProcessIds.Any()
                ? processes
                : processes.Where(process => _ctaAvailableProcessIds.Contains(process.Id)).ToList();
        }

        /// <summary>
        /// Once an order is made, an offer's process limit no longer applies.
        /// </summary>
        public void ClearCtaAvailableProcessesIds()
        {
            _ctaAvailableProcessIds = null;
        }

        public void OnMenuScreenOpenned()
        {
            ClearCtaAvailableProcessesIds();
        }

        /// <summary>
        /// The cart's checkout button.
        /// </summary>
        public async void PerformCheckout()
        {
            await TryPrecheck();
        }

        /// <summary>
        /// An upsell item in the cart opens its screen.
        /// </summary>
        public void ShowDOMenuPositionScreen(MenuPosition menuPosition)
        {
            Frontend.ShowDoMenuItemScreen(menuPosition.Id, isUpsellItem: true);
        }

        /// <summary>
        /// The cart's "add more" goes back to the menu.
        /// </summary>
        public void OnClickAddMoreItems()
        {
            Frontend.ShowDigitalOrderingMenuScreen();
        }

        /// <summary>
        /// Asks whether to remove the line; on yes it leaves the cart and onRemoved runs, on cancel
        /// onCanceled.
        /// </summary>
        public void RemoveCartItem(CartMenuItem item, System.Action onRemoved, System.Action onCanceled = null)
        {
            var items = new List<BaseChooserMessageItem>
            {
                new BaseChooserMessageItem(I18N.ORDERS_HISTORY_YES_REMOVE_THEM, () =>
                {
                    CurrentOrder.Cart.RemoveCartEntity(item);
                    onRemoved?.Invoke();
                }),
                new BaseChooserMessageItem(I18N.CANCEL, onCanceled)
            };
            MessagesModule.Instance.CreateActionSheetMessage(DigitalOrderingTexts.DELETE_POSITION_FROM_CART(item), items);
        }

        /// <summary>
        /// The cart's plus on a subscription gift: the next present of the same subscription card
        /// not yet in the cart goes in; with none left the limit message shows.
        /// </summary>
        public async void TryAddSubscriptionItemToCart(CartMenuItem item)
        {
            var present = (item.MenuItem as GiftPosition)?.LinkedPresent;
            var card = LoyaltyModule.Instance.SubscriptionCards.FirstOrDefault(subCard => subCard.Uuid == present?.PreviewText);
            var giftPosition = card == null ? null : Module.GetGiftPositionBySubscriptionCard(card, countAddedToCart: true);
            if (giftPosition == null)
            {
                ShowMaxCountErrorMessage(false);
                return;
            }

            var cartItem = new CartMenuItem(giftPosition);
            var result = await CurrentOrder.Cart.TryAdd(cartItem);
            if (!result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    ShowPopup(result.ErrorMessage);
                }
                return;
            }

            CurrentOrder.Cart.AddCartEntity(cartItem);
            ShowDoCartScreen();
        }

        /// <summary>
        /// A subscription gift's line left the cart: its present goes back to its subscription card.
        /// </summary>
        public void RestoreSubscriptionFromCartItem(CartMenuItem item)
        {
            if (item != null)
            {
                CurrentOrder.Cart.RestoreSubscriptionPresent(item);
            }
        }

        /// <summary>
        /// A subscription gift's merged cart line was deleted: every cart line of that gift leaves
        /// the cart and gives its present back to the subscription card.
        /// </summary>
        public void RestoreAllSubscriptionsFromCartItem(CartMenuItem item)
        {
            if (!(item.MenuItem is GiftPosition position) || !position.IsSubscriptionItem)
            {
                return;
            }

            var lines = CurrentOrder.Cart.Entities.Where(entity => entity.MenuItem is GiftPosition gift && gift.IsSubscriptionItem
                && entity.Label == item.Label && entity.ModifiersText == item.ModifiersText).ToList();
            foreach (var line in lines)
            {
                CurrentOrder.Cart.RemoveCartEntity(line);
            }
            RestoreSubscriptionFromCartItem(item);
        }
    }
}
