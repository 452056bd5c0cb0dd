/*
 * Syncs the locally stored paid orders with the server. The request lists each known order's id
 * and version. Each entry in the reply's orders array is then merged in: failed or nonexistent
 * orders are removed, and the rest are created or updated field by field and added to the module
 * if they are new. When a paid order id is given and the server reports that order as failed, the
 * orders are saved, the screen is refreshed and LpTaskException is raised. Any other exception is
 * logged and ends the update without saving.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Zones;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering
{
	public class UpdateOrdersTask : BaseJsonTask
	{
		/// <summary>
		/// The value -1 means no order is being watched; otherwise it is the id whose failure
		/// aborts the task with an exception.
		/// </summary>
		private readonly int paidOrderId;

		public UpdateOrdersTask(int paidOrderId = -1) : base(HttpMethod.Post, false)
		{
			this.paidOrderId = paidOrderId;
		}

		public override string GetUrl() => Server.GetDOPhoneServerUrl() + "/digitalordering/api/v1/orders";

		public override string GenerateRequest()
		{
			var json = new JObject();
			json.Add("clientId", Engine.Instance.User.ClientId);
			var orders = new JArray();
			// Each known order goes out as an id and version pair; with no orders, an empty array
			// is sent.
			foreach (var order in DigitalOrderingModule.Instance.Orders)
			{
				var scrap = new JObject();
				scrap.Add("id", order.OrderId);
				scrap.Add("version", order.Version);
				orders.Add(scrap);
			}

			json.Add("orders", orders);
			return json.ToString();
		}

		public override void ParseAndApply(JObject root)
		{
			var needToSave = false;
			try
			{
				// A reply without an orders array makes this loop throw; the generic catch logs it
				// and returns, so nothing is saved.
				foreach (var orderJson in root["orders"] as JArray)
				{
					var orderId = int.Parse(((string) orderJson["id"]));
					var version = long.Parse(((string) orderJson["version"]));

					// An unknown id gets a fresh DOPaidOrder, which enters the module's list only
					// through the non-failed branch below.
					var order = DigitalOrderingModule.Instance.Orders.FirstOrDefault(straightOrder => straightOrder.OrderId == orderId) ?? new DOPaidOrder();
					needToSave = true;

					order.OrderId = orderId;
					// Status is optional, and an unrecognised value leaves the previous status
					// unchanged.
					if (orderJson["status"] != null)
					{
						switch ((string) orderJson["status"])
						{
							case "PROCESSING":
								order.OrderStatus = DOPaidOrder.Status.Processing;
								break;
							case "PROCESSED":
								order.OrderStatus = DOPaidOrder.Status.Processed;
								break;
							case "CANCELED":
								order.OrderStatus = DOPaidOrder.Status.Canceled;
								break;
							case "FAILED":
								order.OrderStatus = DOPaidOrder.Status.Failed;
								break;
							case "NOT_EXISTS":
								order.OrderStatus = DOPaidOrder.Status.NotExists;
								break;
						}
					}

					if ((order.OrderStatus == DOPaidOrder.Status.Failed || order.OrderStatus == DOPaidOrder.Status.NotExists))
					{
						DigitalOrderingModule.Instance.RemoveOrder(orderId);
						// Example: with new UpdateOrdersTask(42) and id 42 reported as FAILED, the
						// order is removed, the list is saved, the main screen is updated and the
						// exception is thrown. The catch below rethrows it, so the final save does
						// not run.
						if (paidOrderId != -1 && orderId == paidOrderId)
						{
							LpLogger.LOG_W($"Order {paidOrderId} failed and deleted by server");
							DigitalOrderingModule.Instance.SaveOrders();
							LpBackend.Instance.Frontend.UpdateMainScreen();
							throw new LpTaskException($"Order {paidOrderId} failed and deleted");
						}
					}
					else
					{
						order.OrderId = orderId;
						// A missing or unrecognised processType leaves Type as it was.
						switch ((string) orderJson["processType"])
						{
							case "DELIVERY":
								order.Type = DoProcessType.Delivery;
								break;
							case "PICKUP":
								order.Type = DoProcessType.PickUp;
								break;
							case "EAT_IN":
								order.Type = DoProcessType.EatIn;
								break;
							case "CATERING":
								order.Type = DoProcessType.Catering;
								break;
						}

						if (orderJson["posId"] != null)
						{
							order.PosId = (string) orderJson["posId"];
						}
						if (orderJson["customTextToShowInsteadOfPosId"] != null)
						{
							order.CustomTextToShowInsteadOfPosId = (string) orderJson["customTextToShowInsteadOfPosId"];
						}

						order.Version = version;

						// The order is added before its remaining fields are set; because the list
						// holds the same reference, the assignments below still reach the stored
						// object.
						if (!DigitalOrderingModule.Instance.Orders.Any(((DOPaidOrder arg) => arg.OrderId == orderId)))
						{
							DigitalOrderingModule.Instance.AddOrder(order);
						}

						order.StatusString = (string) orderJson["statusString"];
						order.AddressBuilding = (string) orderJson["addressBuilding"];
						order.AddressApartment = (string) orderJson["addressApartment"];
						if (order.DeliveryPlace == null)
						{
							order.DeliveryPlace = new Place();
						}
						var coordinatesBuilding = orderJson["coordinatesBuilding"];
						if (coordinatesBuilding != null)
						{
							order.DeliveryPlace.Address = order.AddressBuilding;
							order.DeliveryPlace.Latitude = coordinatesBuilding.Value<double>("lat");
							order.DeliveryPlace.Longitude = coordinatesBuilding.Value<double>("lon");
						}
						
						// The date must be exactly dd.MM.yyyy, or parsing throws into the generic
						// catch and the whole update stops unsaved.
						order.Date = DateTime.ParseExact((string) orderJson["date"], "dd.MM.yyyy", CultureInfo.InvariantCulture);

						LpDateTime.ParseFromServerTimeFormat((string) orderJson["timeFrom"], out var from);
						order.TimeFrom = from;
						LpDateTime.ParseFromServerTimeFormat((string) orderJson["timeTo"], out var to);
						order.TimeTo = to;

						// The invariant culture makes "12.50" read as 12.50 whatever the device
						// locale is.
						order.Total = Convert.ToDecimal((string) orderJson["total"], CultureInfo.InvariantCulture);

						// Items are built only when the order has none, so an order's existing
						// entities are kept across refreshes. Both items and gifts must then be
						// present as arrays.
						if (order.Entities == null || !order.Entities.Any())
						{
							var menuEntities = new List<ICartMenuItem>();
							foreach (var menuEntityJson in orderJson["items"] as JArray)
							{
								var title = (string) menuEntityJson["title"];
								var count = int.Parse((string) menuEntityJson["count"]);
								var price = Convert.ToDecimal((string) menuEntityJson["price"], CultureInfo.InvariantCulture);

								var modifiers = new List<string>();
								if (menuEntityJson["modifiers"] != null)
								{
									modifiers = menuEntityJson["modifiers"].Values<string>().ToList();
								}

								var menuEntity = new ServerCartMenuItem(count, title, price, modifiers);
								menuEntities.Add(menuEntity);
							}

							foreach (var gift in orderJson["gifts"] as JArray)
							{
								var title = (string) gift["title"];
								var count = int.Parse((string) gift["count"]);
								var price = Convert.ToInt32((string)gift["price"]);

								var modifiers = new List<string>();
								if (gift["modifiers"] != null)
								{
									modifiers = gift["modifiers"].Values<string>().ToList();
								}

								// The trailing true marks the item as a gift; gift prices are read
								// as whole numbers.
								var menuEntity = new ServerCartMenuItem(count, title, price, modifiers,true);
								menuEntities.Add(menuEntity);
							}

							order.Entities = menuEntities;
						}


						if (orderJson["queueNumber"] != null)
						{
							order.QueueNumber = (string) orderJson["queueNumber"];
						}
						else
						{
							// The queue number is cleared when the reply omits it, so a stale
							// number is not shown.
							order.QueueNumber = null;
						}

						if (orderJson["approveButton"] != null)
						{
							order.ApproveButtonTitle = (string) orderJson["approveButton"]["title"];
							if (orderJson["approveButton"]["showButton"] != null)
							{
								order.NeedToShowApproveButton =
									Convert.ToBoolean((string) orderJson["approveButton"]["showButton"]);
							}
							else
							{
								// If an approve button is given without showButton, the button
								// stays hidden.
								order.NeedToShowApproveButton = false;
							}
						}
						else
						{
							order.ApproveButtonTitle = null;
							order.NeedToShowApproveButton = false;
						}

						// A queue number with no approve button counts as approved; nothing here
						// resets WasApproved, so once true it stays true.
						if (orderJson["queueNumber"] != null && orderJson["approveButton"] == null)
						{
							order.WasApproved = true;
						}
					}
				}
				
				var paidOrder =
					DigitalOrderingModule.Instance.Orders.FirstOrDefault(arg => paidOrderId == arg.OrderId);
				// When the watched order exists and already has a POS id, the task saves and
				// refreshes here and returns early. With the default -1, this only matches an
				// order whose id is -1.
				if (paidOrder != null && !String.IsNullOrWhiteSpace(paidOrder.PosId))
				{
					DigitalOrderingModule.Instance.SaveOrders();
					LpBackend.Instance.Frontend.UpdateMainScreen();
					return;
				}
			}
			catch (LpTaskException) {throw;}
			catch (Exception e)
			{
				LpLogger.LOG_W("Cannot update DO orders because of an exception", e);
				return;
			}

			// The orders are saved only when the reply held at least one entry, but the main
			// screen is refreshed either way.
			if (needToSave) DigitalOrderingModule.Instance.SaveOrders();
			LpBackend.Instance.Frontend.UpdateMainScreen();
		}

		public override bool IsAuthorizationNeeded() => true;

		public override bool ShouldEncryptRequest() => true;
	}
}
