/*
 * Merges the server's order list into the orders manager's shared list, in place. Each JSON order
 * is matched by id to an existing DOPaidOrder or starts a new one. Failed orders are moved into
 * DeleteOrders, and orders whose outlet is unknown to the partner model are dropped. All other
 * orders are updated field by field. An exception in one order is logged and the loop continues
 * with the next; afterwards the list is sorted and exposed as Orders.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Partner;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
    public class OrdersResponse : BaseLpJsonResponse
    {
        /// <summary>
        /// Collects orders whose status counted as failed during this parse. They are removed from
        /// the manager's list, and a failed order that was new is listed here without ever having
        /// been added.
        /// </summary>
        public List<DOPaidOrder> DeleteOrders { get; } = new List<DOPaidOrder>();

        /// <summary>
        /// After parsing, this refers to the manager's own list rather than a copy, so a change
        /// made through either reference is seen by both.
        /// </summary>
        public List<DOPaidOrder> Orders = new List<DOPaidOrder>();

        protected override void ParseJson(JObject root)
        {
            // All additions, removals and updates below act directly on this shared list.
            var orders = DigitalOrderingModule.Instance.OrdersManager.Orders;

            foreach (JToken o in root["orders"] as JArray)
            {
                try
                {
                    // Id and version are read before anything else, so an order whose id or
                    // version fails to parse throws before the list is touched and is only logged.
                    // The string cast turns a JSON number into text as well, so both forms parse.
                    var id = int.Parse((string) o["id"]);
                    var version = long.Parse((string) o["version"]);

                    bool existed;
                    // Matching is by OrderId alone. A known order is updated in place, so any
                    // field the reply leaves out keeps its earlier value.
                    var order = orders.FirstOrDefault(ord => ord.OrderId == id);
                    if (order == null)
                    {
                        existed = false;
                        order = new DOPaidOrder();
                    }
                    else existed = true;

                    order.OrderId = id;
                    // Tracking info is replaced as a whole when the block is present, and left
                    // unchanged when it is absent.
                    var dt = o["deliveryTrackingInfo"];
                    if (dt != null)
                        order.DeliveryTrackingInfo = new DeliveryTrackingInfoModel
                        {
                            DeliveryTrackingInfoId = dt.Value<int>("deliveryTrackingInfoId"),
                            TrackingUrl = dt.Value<string>("trackingUrl"),
                            CourierName = dt.Value<string>("courierName"),
                            CourierPhone = dt.Value<string>("courierPhone"),
                            TrackingId = dt.Value<string>("trackingId")
                        };

                    if (o["status"] != null)
                    {
                        // Status and display status are overwritten only when sent; otherwise a
                        // known order keeps its last status.
                        order.OrderStatus = o["status"].ToObject<OrderStatus>();
                    }

                    if (o["orderStateToShow"] != null)
                    {
                        order.OrderStatusToShow = o["orderStateToShow"].ToObject<OrderStatusToShow>();
                    }

                    //Deleting & parsing
                    if (order.OrderStatus.IsFailed())
                    {
                        // The check uses the status just read, or the kept one for a known order.
                        // A failed order is listed for deletion, every list entry with that id is
                        // removed, and nothing more is parsed for it.
                        DeleteOrders.Add(order);
                        orders.RemoveAll(ord => ord.OrderId == id);
                        continue;
                    }

                    if (!existed)
                    {
                        // A new order joins the list before the remaining fields are parsed, so a
                        // later exception leaves a partly filled order in the list.
                        orders.Add(order);
                    }

                    order.OrderId = id;

                    // Card info is read from the top level of the reply, not from this order, so
                    // every order in the reply gets the same masked PAN and bound card id.
                    if (root["cardInfo"] != null)
                    {
                        order.CardMaskedPan = (string) root["cardInfo"]["cardMaskedPan"];
                        order.BoundBankCardId = (int) root["cardInfo"]["boundBankCardId"];
                    }

                    if (o["orderingChannel"] != null)
                    {
                        order.OrderingChannel = (string) o["orderingChannel"];
                    }

                    if (o["paymentType"] != null)
                    {
                        order.PaymentType = (string) o["paymentType"];
                    }

                    // processType is read without a presence check, so unlike the optional fields
                    // around it, its absence ends this order's parse through the outer handler.
                    order.Type = o["processType"].ToObject<DoProcessType>();

                    if (o["posId"] != null)
                    {
                        order.PosId = (string) o["posId"];
                    }

                    if (o["customTextToShowInsteadOfPosId"] != null)
                    {
                        order.CustomTextToShowInsteadOfPosId =
                            (string) o["customTextToShowInsteadOfPosId"];
                    }

                    // Version is written only after the checks that can drop the order.
                    order.Version = version;
                    // These three are assigned even when the key is absent. The string cast then
                    // yields null, which clears any earlier value.
                    order.StatusString = (string) o["statusString"];
                    order.AddressBuilding = (string) o["addressBuilding"];
                    order.AddressApartment = (string) o["addressApartment"];

                    order.ProcessId = o.Value<int>("processId");

                    // The place is created once and reused on later updates. Address parts that
                    // are not sent again keep their old values.
                    if (order.DeliveryPlace == null)
                        order.DeliveryPlace = new Place();

                    if (o["districtId"] != null)
                    {
                        var districtID = int.Parse((string) o["districtId"]);
                        order.DistrictId = districtID;
                    }

                    try
                    {
                        if (o["outletId"] != null)
                        {
                            var outletId = o.Value<int>("outletId");

                            var foundOutlet = PartnerModule.Instance.Model.Outlets.FirstOrDefault(i => i.Id == outletId);
                            // An outlet id that is not in the partner model skips the order.
                            order.Outlet = foundOutlet ?? throw new InvalidOperationException("No outlet " + outletId + " in the partner model");
                        }
                    }

                    catch (Exception ex)
                    {
                        LpLogger.LOG_W("It seems that the user has changed the city and we got some orders from server for the old city that is not in the model... Skipping this order! ", ex);
                        // Removal is by reference, so an order that was already known is dropped
                        // from the list too, not only one added in this pass.
                        orders.Remove(order);
                        continue;
                    }
                    // The building address is copied into the place only together with
                    // coordinates. Without coordinates, the place's address text stays as it was.
                    var coordinatesBuilding = o["coordinatesBuilding"];
                    if (coordinatesBuilding != null)
                    {
                        order.DeliveryPlace.Address = order.AddressBuilding;
                        order.DeliveryPlace.Latitude = coordinatesBuilding.Value<double>("lat");
                        order.DeliveryPlace.Longitude = coordinatesBuilding.Value<double>("lon");
                    }

                    var structuredAddress = o["structuredAddress"];
                    if (structuredAddress != null)
                    {
                        // Street and city are logged when missing but do not stop parsing. House,
                        // zip code and state are simply left unchanged when absent.
                        if (structuredAddress["street"] != null)
                        {
                            order.DeliveryPlace.Street = (string) structuredAddress["street"];
                        }
                        else
                        {
                            LpLogger.LOG_W(
                                "OrdersResponse.ParseJson(): No street is received in \"structuredAddress\" block, but this field is mandatory!");
                        }

                        if (structuredAddress["house"] != null)
                        {
                            order.DeliveryPlace.StreetNumber =
                                (string) structuredAddress["house"];
                        }

                        if (structuredAddress["city"] != null)
                        {
                            order.DeliveryPlace.City = (string) structuredAddress["city"];
                        }
                        else
                        {
                            LpLogger.LOG_W(
                                "OrdersResponse.ParseJson(): No city is received in \"structuredAddress\" block, but this field is mandatory!");
                        }

                        if (structuredAddress["zipcode"] != null)
                        {
                            order.DeliveryPlace.Zip = (string) structuredAddress["zipcode"];
                        }

                        if (structuredAddress["state"] != null)
                        {
                            order.DeliveryPlace.State = (string) structuredAddress["state"];
                        }
                    }

                    // The date must be in dd.MM.yyyy format; anything else throws and the order
                    // stays partly parsed.
                    // ASAP unless the order was placed for a chosen time ("completeOrderTime" as sent
                    // at checkout).
                    order.CompleteOrderType = (string) o["completeOrderTime"]?["type"] == "CUSTOM"
                        ? DOOrder.CompleteOrderTypes.Custom
                        : DOOrder.CompleteOrderTypes.Asap;

                    order.Date = DateTime.ParseExact((string) o["date"], "dd.MM.yyyy",
                        CultureInfo.InvariantCulture);


                    // The parsed spans are stored as the server-format parser returns them.
                    LpDateTime.ParseFromServerTimeFormat((string) o["timeFrom"],
                        out System.TimeSpan timeFrom);
                    order.TimeFrom = timeFrom;

                    LpDateTime.ParseFromServerTimeFormat((string) o["timeTo"],
                        out System.TimeSpan timeTo);
                    order.TimeTo = timeTo;

                    // Amounts use the invariant culture, so "12.50" becomes 12.50m whatever the
                    // device locale. Item, modifier and fee amounts below follow the same rule.
                    order.Total = Convert.ToDecimal((string) o["total"],
                        CultureInfo.InvariantCulture);

                    // Items and gifts are rebuilt into a fresh list on every update and replace
                    // the old ServerEntities as a whole.
                    var entities = new List<ServerCartMenuItem>();

                    foreach (JToken item in o["items"] as JArray)
                    {
                        // A missing id becomes 0 and a missing uuid an empty string. Count and
                        // price must be present and parse, or the whole order ends in the outer
                        // handler.
                        var itemId = 0;
                        var itemUuid = "";

                        if (item["id"] != null)
                        {
                            itemId = int.Parse((string) item["id"]);
                        }

                        if (item["uuid"] != null)
                        {
                            itemUuid = (string) item["uuid"];
                        }

                        var itemTitle = (string) item["title"];
                        var itemCount = int.Parse((string) item["count"]);
                        var itemPrice = Convert.ToDecimal((string) item["price"], CultureInfo.InvariantCulture);

                        var modifierItems = new List<ModifierItem>();

                        // A missing modifiers key gives an item with an empty modifier list.
                        // Within each modifier every field is optional, defaulting to 0 or an
                        // empty string.
                        if (item["modifiers"] != null)
                            foreach (JToken modifier in item["modifiers"] as JArray)
                            {
                                var modifierItemId = 0;
                                string modifierItemUuid = "";
                                string modifierItemTitle = "";
                                decimal modifierItemPrice = 0;

                                if (modifier["id"] != null)
                                {
                                    modifierItemId = int.Parse((string) modifier["id"]);
                                }

                                if (modifier["uuid"] != null)
                                {
                                    modifierItemUuid = (string) modifier["uuid"];
                                }

                                if (modifier["title"] != null)
                                {
                                    modifierItemTitle = (string) modifier["title"];
                                }

                                if (modifier["price"] != null)
                                {
                                    modifierItemPrice = Convert.ToDecimal((string) modifier["price"],
                                        CultureInfo.InvariantCulture);
                                }

                                modifierItems.Add(new ModifierItem(modifierItemId, modifierItemUuid, modifierItemTitle,
                                    modifierItemPrice));
                            }

                        // Regular items pass false as the last argument, while gifts below pass
                        // true with a null modifier list.
                        var cartItem = new ServerCartMenuItem(itemId, itemUuid, itemCount, itemTitle, itemPrice, modifierItems, false);

                        entities.Add(cartItem);
                    }

                    // Gifts parse like items: id and uuid are optional, while count and price are
                    // required.
                    foreach (JToken giftJson in o["gifts"] as JArray)
                    {
                        var giftId = 0;
                        string giftUuid = "";

                        if (giftJson["id"] != null)
                        {
                            giftId = int.Parse((string) giftJson["id"]);
                        }

                        if (giftJson["uuid"] != null)
                        {
                            giftUuid = (string) giftJson["uuid"];
                        }

                        var title = (string) giftJson["title"];
                        var count = int.Parse((string) giftJson["count"]);
                        // Gifts carry no modifiers.
                        var price = Convert.ToDecimal((string) giftJson["price"], CultureInfo.InvariantCulture);

                        var gift = new ServerCartMenuItem(giftId, giftUuid, count, title, price, null, true);
                        entities.Add(gift);
                    }

                    order.ServerEntities = entities;

                    // Unlike most fields, the queue number is cleared when absent, so an old
                    // number does not outlive an update that omits it.
                    if (o["queueNumber"] != null)
                    {
                        order.QueueNumber = (string) o["queueNumber"];
                    }
                    else
                    {
                        order.QueueNumber = null;
                    }

                    // The title is taken from the block. showButton goes through
                    // Convert.ToBoolean, which accepts "true" or "false" in any letter case and
                    // throws on other text. Without the block, both fields are reset.
                    if (o["approveButton"] != null)
                    {
                        order.ApproveButtonTitle =
                            (string) o["approveButton"]["title"];
                        if (o["approveButton"]["showButton"] != null)
                        {
                            order.NeedToShowApproveButton = Convert.ToBoolean((string) o["approveButton"]["showButton"]);
                        }
                        else
                        {
                            order.NeedToShowApproveButton = false;
                        }
                    }
                    else
                    {
                        order.ApproveButtonTitle = null;
                        order.NeedToShowApproveButton = false;
                    }

                    // Service fee, discount, delivery fee, tax and tips are overwritten only when
                    // sent, so a known order otherwise keeps its earlier amounts.
                    if (o["serviceFee"] != null)
                    {
                        order.ServiceFee = Convert.ToDecimal((string) o["serviceFee"],
                            CultureInfo.InvariantCulture);
                    }

                    if (o["discount"] != null)
                    {
                        order.Discount = Convert.ToDecimal((string) o["discount"],
                            CultureInfo.InvariantCulture);
                    }

                    if (o["deliveryFee"] != null)
                    {
                        order.DeliveryFee = Convert.ToDecimal((string) o["deliveryFee"],
                            CultureInfo.InvariantCulture);
                    }

                    if (o["tax"] != null)
                    {
                        order.Tax = Convert.ToDecimal((string) o["tax"],
                            CultureInfo.InvariantCulture);
                    }

                    if (o["tips"] != null)
                    {
                        order.Tips = Convert.ToDecimal((string) o["tips"],
                            CultureInfo.InvariantCulture);
                    }

                    // The phone comes in two forms, a dial string and a display string, and is
                    // kept as it was when the block is absent.
                    if (o["deliveryServicePhone"] != null)
                    {
                        order.DeliveryServicePhoneToCall =
                            (string) o["deliveryServicePhone"]["dialFormat"];
                        order.DeliveryServicePhoneToShow =
                            (string) o["deliveryServicePhone"]["visibleFormat"];
                    }

                    // An order with a queue number and no approve button counts as approved. This
                    // code only ever sets the flag and never clears it.
                    if (o["queueNumber"] != null &&
                        o["approveButton"] == null)
                    {
                        order.WasApproved = true;
                    }

                    if (o["tableNumber"] != null)
                    {
                        var tableNumberString = (string) o["tableNumber"];

                        // "0" and "counter" in any letter case mean no table, and TableNumber then
                        // keeps its previous value. For example, "Counter" lowers to "counter" and
                        // is skipped, while "12" is stored.
                        if (tableNumberString != null && tableNumberString != "0" &&
                            tableNumberString.ToLower() != "counter")
                        {
                            order.TableNumber = (string) o["tableNumber"];
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception ends only the current order: it is logged, and whatever
                    // was already assigned to the order stays in place.
                    LpLogger.LOG_E($"ParseJson for orders: ", ex);
                }
            }

            // Sorting uses DOPaidOrder's own comparison and runs once, after every order has been
            // processed.
            orders.Sort();
            Orders = orders;
        }
    }
}
