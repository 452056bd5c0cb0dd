/*
 * Supplies the digital ordering module's answers to outside callers: sync, content cards, loyalty
 * presents, offer buttons, URLs, QR codes and order details. Menu loading (EnsureMenuAsync,
 * GetMenuForOutletAsync) checks whether a refresh is needed, shows a message for network failures,
 * records refresh time and key, builds linked gifts and saves. Order history helpers sort
 * OrdersManager.Orders in place and pick repeatable or recent delivery orders, capped at three.
 * Most user-facing steps go through Controller, which is assumed to be set wherever it is used
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SyveTor.Content;
using SyveTor.Content.Utils;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.SmartLandings;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Model.QrCode;
using SyveTor.DigitalOrdering.Tasks;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Feedback;
using SyveTor.Images;
using SyveTor.Loyalty;
using SyveTor.Offer;
using SyveTor.Offer.Model;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Surveys;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using SyveTor.Texts;
using System.Xml;
using Present = SyveTor.Loyalty.Model.Present;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingModule : ControllableModule<DigitalOrderingModule, DigitalOrderingModel, DigitalOrderingController, IDigitalOrderingFrontend>, ISyncHandler, IDigitalOrderingModuleHandler, ICardHandler, ILoyaltyControllerHandler, IUrlOpenHandler, IOfferControllerHandler, IOrderDetails, IRegisterHandler, ISmartLandingsHandler, IPartnerInfoHandler
    {
        public List<DOPaidOrder> GetLastDeliveryCompleteOrders()
        {
            if (Orders == null)
            {
                return new List<DOPaidOrder>();
            }

            // Keeps processed delivery or catering orders with a non-blank main address.
            // DistinctBy keeps the first order for each ShortAddress in the stored order, and
            // Take(3) caps the result, so five orders at two addresses give two results.
            return Orders.Where(arg => arg != null &&
                    arg.IsDeliveryOrCatering()
                    && arg.OrderStatus == OrderStatus.Processed
                    && !string.IsNullOrWhiteSpace(arg.DeliveryPlace?.MainAddress))
                .DistinctBy(arg => arg.ShortAddress)
                .Take(3).ToList();
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // Sync requests that only update or prepare the current order carry no digital
            // ordering element. Every other sync type writes one empty element holding the
            // processes version.
            if (syncType.HasFlag(SyncType.CURRENT_ORDER_PROPERTY_UPDATE) || syncType.HasFlag(SyncType.CURRENT_ORDER_PREPARE))
            {
                return;
            }

            writer.WriteStartElement("digital-ordering");
            writer.WriteAttributeString("processes-version", Model.ProcessesVersion.ToString());
            writer.WriteEndElement();
        }

        public void ProceedWithSyncResponse(System.Xml.Linq.XElement element)
        {
            element.Contains("update-digital-ordering-processes");
        }

        public void DownloadImages()
        {
            if (ImagesModule.Instance != null)
            {
                ImagesModule.Instance.Download(CurrentMenu.GetImages());
            }
            else
            {
                LpLogger.LOG_W("You should add ImagesModule for download images in background");
            }
        }

        public void OpenUrl(string url, bool openInFullBrowser)
        {
        }

        public bool OpenUrlHandle(string url, bool openInFullBrowser)
        {
            if (url.Contains("lp-repeat-last-order"))
            {
                Controller?.ShowOrdersHistory();
                return true;
            }

            return false;
        }

        public global::SyveTor.Content.Model.Card UpdateCard(System.Xml.Linq.XElement element, string type)
        {
            global::SyveTor.Content.Model.Card result = null;

            // The menu card is only built when the element contains the digital-ordering-module
            // node. SwapOrAddCard either replaces a card in DigitalOrderingCards or adds it. The
            // scan card is a single slot that is overwritten. Any other type returns null.
            if (type == "menu")
            {
                if (element.Contains("digital-ordering-module"))
                {
                    DigitalOrderingCard digitalOrderingCard = DigitalOrderingCard.Create(element);
                    ListUtils.SwapOrAddCard(Model.DigitalOrderingCards, digitalOrderingCard);
                    result = digitalOrderingCard;
                }
            }
            if (type == "scan-qr-code")
            {
                DoScanQrCodeCard scanCard = DoScanQrCodeCard.Create(element);
                Model.ScanQrCodeCard = scanCard;
                result = scanCard;
            }

            return result;
        }

        public void RemoveCard(int id)
        {
            // Only digital ordering cards are removed by id. The scan QR code card is not touched.
            Model.DigitalOrderingCards.RemoveAll(c => c.Id == id);
        }

        public IList<global::SyveTor.Content.Model.Card> GetCards()
        {
            List<global::SyveTor.Content.Model.Card> cards = new List<global::SyveTor.Content.Model.Card>();
            // Digital ordering cards come first in stored order, and the scan card, if any, is
            // appended last.
            cards.AddRange(Model.DigitalOrderingCards);
            if (Model.ScanQrCodeCard != null)
            {
                cards.Add(Model.ScanQrCodeCard);
            }

            return cards;
        }

        public bool OnHandleClickGetPresent(global::SyveTor.Loyalty.Model.Present present)
        {
            // With subscriptions enabled and a non-empty cart, gift positions linked to any
            // subscription card present are taken out of the cart before the clicked present is
            // handled.
            if (PartnerModule.Instance.IsSubscriptionEnabled() &&
                CurrentOrder != null &&
                !CurrentOrder.Cart.IsEmpty())
            {
                List<CartMenuItem> subscriptionGiftEntities = new List<CartMenuItem>();
                foreach (global::SyveTor.Loyalty.Model.SubscriptionCard subscriptionCard in LoyaltyModule.Instance.GetSubscriptionCards())
                {
                    foreach (Present subscriptionPresent in subscriptionCard.Presents)
                    {
                        foreach (CartMenuItem cartEntity in CurrentOrder.Cart.Entities)
                        {
                            if (cartEntity.MenuItem is GiftPosition giftPosition)
                            {
                                if (giftPosition.LinkedPresentId == subscriptionPresent.Id)
                                {
                                    subscriptionGiftEntities.Add(cartEntity);
                                }
                            }
                        }
                    }
                }

                // Matches are collected first and removed here, after the loops, so Cart.Entities
                // is not changed while it is being enumerated.
                foreach (CartMenuItem cartMenuItem in subscriptionGiftEntities)
                {
                    CurrentOrder.Cart.RemoveCartEntity(cartMenuItem);
                }
            }


            // Only DO-linked presents are handled here. An in-store present asks the user how to
            // redeem it, and any other present goes straight to the order flow. Returning false
            // lets the caller fall back to its own handling.
            if (present.IsDoLinkedPresent())
            {
                if (present.IsAvailableInStore())
                {
                    Controller?.ShowPresentRedeemSelectionMessage(present);
                }
                else
                {
                    Controller?.OnClickedToGetInOrderButton(present);
                }

                return true;
            }

            return false;
        }

        public async Task<ResponseResult> EnsureLoadProcesses()
        {
            // Passes true to UpdateProcesses. The processes are only prepared further when the
            // response is ensured, and the result goes back unchanged so the caller keeps its
            // connection-message flag.
            ResponseResult responseResult = await UpdateProcesses(true);

            if (!responseResult.IsResponseEnsured)
            {
                LpLogger.LOG_W("REQUEST_RESULT Cannot show processes because" + $" processes count {Processes.Count}");
                return responseResult;
            }

            foreach (DOProcess doProcess in Processes)
            {
                // Every process needs its survey form version to be available. The first missing
                // one fails the whole call but keeps the flag saying whether a connection message
                // was already shown.
                var survey = await SurveysModule.Instance.GetSurvey(doProcess.FormId, doProcess.FormVersion);

                if (survey == null)
                {
                    LpLogger.LOG_W("Cannot update processes or form");
                    return new ResponseResult(false, responseResult.IsConnectionProblemMessageWasShown);
                }

                if (doProcess.Form != null)
                {
                    foreach (IField field in doProcess.Form.Fields)
                    {
                        // Multiline text boxes with undefined Meta have their answer reset to its
                        // default. Every multiline text box, whatever its Meta, is then marked as
                        // a DO multiline field.
                        if (field.Meta == Meta.NotDefined)
                        {
                            if (field is TextBoxField textBoxField && textBoxField.TextBoxFieldType == TextBoxType.Multiline)
                            {
                                field.ResetAnswerToDefault();
                            }
                        }

                        if (field is TextBoxField textBox && textBox.TextBoxFieldType == TextBoxType.Multiline)
                        {
                            field.SetInTrueIsDoMultilineField();
                        }
                    }
                }
            }

            return responseResult;
        }

        public async Task<ResponseResult> EnsureMenuAsync(DOOrder forOrder = null)
        {
            // Uses the given order's menu, falling back to CurrentOrder, which must then be
            // non-null.
            global::SyveTor.DigitalOrdering.Model.Menu.DoMenu currentLoadedUsedMenu =
                forOrder != null ? forOrder.GetMenu() : CurrentOrder.GetMenu();

            // A recently refreshed menu is treated as valid without a network call, and success is
            // reported with no message shown.
            if (!DoMenuModule.Instance.IsNeedToRefreshTheMenu(currentLoadedUsedMenu))
            {
                LpLogger.LOG_I($"GetMenu - We have a fresh menu that was refreshed recently, no need to refresh it again from server {currentLoadedUsedMenu.MenuIdentificator}. Last refreshed time={DoMenuModule.Instance.GetLastTimeRefreshedMenu}");
                return new ResponseResult(true, false);
            }

            LpLogger.LOG_I($"GetMenu - We have a non-fresh or empty menu {currentLoadedUsedMenu.MenuIdentificator}. Refreshing it from server!");

            MenuResponse menuResponse = await GetMenuAsync(forOrder);

            // Records whether the user already saw a no-internet or connection message, so callers
            // can avoid showing a second one.
            bool isMenuRequestErrorHandled = false;

            if (menuResponse.IsNoInternetExceptionThrown())
            {
                Controller.CreateOkMessage(I18N.NO_INTERNET);
                isMenuRequestErrorHandled = true;
            }
            else if (menuResponse.IsLpServerNotReachable())
            {
                CreateMessageForConnectionProblems();
                isMenuRequestErrorHandled = true;
            }

            if (!menuResponse.Ok)
            {
                return new ResponseResult(false, isMenuRequestErrorHandled);
            }

            ImagesModule imagesModule = ImagesModule.Instance;
            // A full 200 response refreshes images and records the refresh time and key only when
            // ImagesModule exists. Without it, the refresh time stays old and the next call
            // fetches again.
            if (menuResponse.StatusCode == HttpStatusCode.OK && imagesModule != null)
            {
                LpLogger.LOG_I($"GetMenu - we've got a whole new menu from server for key {currentLoadedUsedMenu.MenuIdentificator}. New menu LastModified={currentLoadedUsedMenu.LastModified} (GMT time!)");

                imagesModule.DeleteUnusedImages();
                imagesModule.Download(currentLoadedUsedMenu.GetImages());

                DoMenuModule.Instance.UpdateLastTimeRefreshedMenu(DateTime.Now);
                DoMenuModule.Instance.UpdateLastRefreshedMenuKey(currentLoadedUsedMenu.MenuIdentificator);
            }

            // 204 means the server menu has not changed, so only the refresh time and key are
            // renewed.
            if (menuResponse.StatusCode == HttpStatusCode.NoContent)
            {
                LpLogger.LOG_I($"GetMenu - nothing changed since last sync for the menu with {currentLoadedUsedMenu.MenuIdentificator}. Current menu LastModified={currentLoadedUsedMenu.LastModified} (GMT time!)");
                DoMenuModule.Instance.UpdateLastTimeRefreshedMenu(DateTime.Now);
                DoMenuModule.Instance.UpdateLastRefreshedMenuKey(currentLoadedUsedMenu.MenuIdentificator);
            }

            // A menu with no root categories counts as a failure even after a successful response.
            if (!currentLoadedUsedMenu.GetRootCategories().Any())
            {
                LpLogger.LOG_W("GetMenu - Something went wrong. Visible Categories with items == 0");
                return new ResponseResult(false, isMenuRequestErrorHandled);
            }

            // Linked gifts are built before saving, once the menu is known to have categories.
            currentLoadedUsedMenu.CreateLinkedGifts();

            DoMenuModule.Instance.Save();
            return new ResponseResult(true, isMenuRequestErrorHandled);
        }

        public async Task GetMenuForOutletAsync(MenuIdentificator menuId)
        {
            // Same flow as EnsureMenuAsync but for a given menu id. There is no freshness check
            // and no result; failures just return after the message.
            MenuResponse menuResponse = await GetMenuWithMenuIdAsync(menuId);

            if (menuResponse.IsNoInternetExceptionThrown())
            {
                Controller.CreateOkMessage(I18N.NO_INTERNET);
            }
            else if (menuResponse.IsLpServerNotReachable())
            {
                CreateMessageForConnectionProblems();
            }

            if (!menuResponse.Ok)
            {
                LpLogger.LOG_I("GetMenuForOutletAsync response ne ok");
                return;
            }


            // The menu is looked up by id only after a successful response.
            DoMenu doMenu = GetMenu(menuId);

            if (menuResponse.StatusCode == HttpStatusCode.NoContent)
            {
                LpLogger.LOG_I("menu no change");
            }

            if (!doMenu.GetRootCategories().Any())
            {
                LpLogger.LOG_W("Visible Categories with items == 0");
                return;
            }

            doMenu.CreateLinkedGifts();

            Save();
        }

        public void ApplyTargetMenu(DoMenu doMenu)
        {
            // The menu is set on the current order first. Minimal prices, the root gift category
            // and images are then prepared on that menu.
            Instance.CurrentOrder.SetMenu(doMenu);
            doMenu.CalculateItemMinimalPrice();
            doMenu.CreateRootGiftCategory();
            doMenu.SetupImages();
        }

        public DOPaidOrder GetFirstRepeatableOrder()
        {
            if (Orders != null && Orders.Count > 0)
            {
                // Sort works in place on the list from OrdersManager.Orders, using DOPaidOrder's
                // own ordering. The first repeatable order in that order is returned.
                var ordersCopy = OrdersManager.Orders;
                ordersCopy.Sort();
                return ordersCopy.FirstOrDefault(o => o.CanRepeatOrder());
            }

            return null;
        }

        public List<DOPaidOrder> GetThreeRepeatableOrders(List<DOPaidOrder> orders = null)
        {
            // A passed list is used as is. Otherwise the unique repeatable orders are used, and a
            // null from there gives an empty list.
            List<DOPaidOrder> repeatableOrders = orders ?? GetUniqueRepeatableOrders();

            if (repeatableOrders != null && repeatableOrders.Any())
            {
                if (repeatableOrders.Count <= 3)
                {
                    return repeatableOrders;
                }

                // More than three orders are cut to the first three in list order.
                return new List<DOPaidOrder> { repeatableOrders[0], repeatableOrders[1], repeatableOrders[2] };
            }

            return new List<DOPaidOrder>();
        }

        public List<DOPaidOrder> GetUniqueRepeatableOrders()
        {
            if (Orders != null && Orders.Count > 0)
            {
                var ordersCopy = OrdersManager.Orders;
                ordersCopy.Sort();

                // Eat-in orders are excluded. GroupBy keeps groups in first-seen order, so each
                // address and process pair yields its earliest order in sorted order. Two orders
                // to one address through the same process give one entry.
                return ordersCopy
                    .Where(order => order.CanRepeatOrder())
                    .Where(item => item.Type != DoProcessType.EatIn)
                    .GroupBy(item => new
                    {
                        item.Address,
                        item.ProcessId
                    }).Select(group => group.ToList().First()).ToList();
            }

            // Returns null, not an empty list, when there are no orders. GetThreeRepeatableOrders
            // handles this case.
            return null;
        }

        public GiftPosition GetGiftPositionBySubscriptionCard(global::SyveTor.Loyalty.Model.SubscriptionCard card, bool countAddedToCart = false)
        {
            // Gift positions and the card's presents are both sorted by the present's use-interval
            // end, so the earliest-ending present is matched first.
            List<GiftPosition> giftPositions = CurrentOrder.GetMenu().MenuItems.Where(arg => arg is GiftPosition)
                .Cast<GiftPosition>()
                .OrderBy(giftPosition => giftPosition.LinkedPresent.PresentUseConditionEnableIntervalEndTimestamp)
                .ToList();

            List<Present> presentsSortedByTimestamp = card.Presents
                .OrderBy(present => present.PresentUseConditionEnableIntervalEndTimestamp).ToList();

            foreach (Present present in presentsSortedByTimestamp)
            {
                foreach (GiftPosition giftPosition in giftPositions)
                {
                    // A position matches when its label equals the card's preview text and it
                    // links to the present. For example, with presents A (ending first) and B, and
                    // A already in the cart with countAddedToCart set, B's position is returned.
                    // The result is null when nothing matches.
                    if (giftPosition.BaseData.Label == card.PreviewText &&
                        giftPosition.LinkedPresentId == present.Id)
                    {
                        // count how many gift positions have been added to cart for this present to avoid duplication
                        if (!countAddedToCart || CurrentOrder.Cart.Entities.Where(entity => entity.MenuItem is GiftPosition giftPositionInCart && giftPositionInCart.LinkedPresentId == present.Id).Count() == 0)
                        {
                            return giftPosition;
                        }
                    }
                }
            }

            return null;
        }

        public bool OnHandleClickOfferButton(OfferButton offerButton)
        {
            // No offer button is handled while the module is disabled, so the caller keeps its
            // default behaviour.
            if (!Enabled)
            {
                LpLogger.LOG_E("Digital ordering don't set up on this partner");
                return false;
            }

            // Item and category links start order creation with their uuid, their type and the
            // process ids the button allows. A fast order button passes its outlet and job uuid.
            // Any other button returns false.
            if (offerButton is DoItemButtonLink buttonLink)
            {
                Controller?.CallToActionContinueToCreateOrder(buttonLink.Uuid, CallToActionType.Item, buttonLink.AvailableProcessIds);
                return true;
            }

            if (offerButton is DoMenuCategoryButtonOfferLink categoryButtonOfferLink)
            {
                Controller?.CallToActionContinueToCreateOrder(categoryButtonOfferLink.Uuid, CallToActionType.Category, offerButton.AvailableProcessIds);
                return true;
            }

            if (offerButton is DoFastOrderButton fastOrderButton)
            {
                Controller?.CreateOrderWithFastOrderType(outletId: fastOrderButton.OutletId, fastOrderJobUuid: fastOrderButton.Uuid);
                return true;
            }

            return false;
        }

        public async Task ParseQrCodeValue(string str, Action parseCompleteAction = null)
        {
            try
            {
                // The finally block hides the indicator on every path, including a failed parse
                // and an exception from order creation.
                Controller.ShowLoadingIndicator(I18N.LOADING, 1f);
                TsrQrCodeResult tsrCodeResult = QrCodeParser.ParseTsrQrCode(str);

                // An unreadable code passes parseCompleteAction to the error message and returns
                // early, so the invoke at the end is skipped.
                if (tsrCodeResult == null)
                {
                    Controller.CreateErrorScanQrCodeMessage(parseCompleteAction);
                    return;
                }

                await Controller.CreateOrderWithTableNumber(tsrCodeResult.OutletId, tsrCodeResult.TableNumber);
            }
            finally
            {
                Controller.HideLoadingIndicator();
            }

            // Runs only after an order was created without an exception.
            parseCompleteAction?.Invoke();
        }

        public void SetTableNumberFromQrCode(DOOrder order)
        {
            foreach (IField field in order.GetFormFields())
            {
                // Only the first table-number field of a supported type is filled. Fields of other
                // types are skipped and the search goes on.
                if (field.Ident == "table-number")
                {
                    if (field is StringField stringField)
                    {
                        stringField.SetAnswer(order.ScannedTableNumber);
                        return;
                    }

                    if (field is PlusMinusField plusMinusField)
                    {
                        // Spinner fields need a whole number. "12" sets 12, while "A5" is logged
                        // and left unset.
                        if (int.TryParse(order.ScannedTableNumber, out int intResult))
                        {
                            plusMinusField.SetAnswer(intResult);
                        }
                        else
                        {
                            LpLogger.LOG_E("SetTableNumberFromQrCode ScannedTableNumber is not numeric, but field is spinner");
                            return;
                        }
                        return;
                    }
                }
            }
            // Reached when no table-number field is a string or spinner field.
            LpLogger.LOG_I("SetTableNumberFromQrCode don't set value to field");
        }

        public bool ProcessNotExist(int processId)
        {
            // Also true when Processes is empty, since All holds on an empty list.
            bool processNotExist = Processes.All(p => p.Id != processId);

            if (processNotExist)
            {
                // The cleanup is passed as the message's action: all created orders are deleted
                // and the main screen is shown.
                Controller.CreateOkMessage(I18N.DO_NO_PROCESSES_FOR_ORDER, action: () =>
                {
                    DeleteAllCreatedOrders();
                    Controller.ShowMainScreen();
                });
                return true;
            }

            return false;
        }

        public bool IsDelivery(int orderId)
        {
            // True only for an order with this id that is delivery or catering. The not-found log
            // is also written when the order exists but is of another type.
            bool result = Orders.FirstOrDefault(o => o.OrderId == orderId && o.IsDeliveryOrCatering()) != null;

            if (!result)
            {
                LpLogger.LOG_I("Order not found for FeedbackModule using IOrderDetails");
            }

            return result;
        }
    }
}
