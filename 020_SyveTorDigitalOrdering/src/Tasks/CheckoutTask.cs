/*
 * Serializes the current digital-ordering order into a JSON checkout request, then applies the
 * server's reply back onto that same order. The constructor flag picks both the endpoint and the
 * way cart items are written, so the URL and the item format always match. GenerateRequest reads
 * the shared CurrentOrder and writes to it: for ASAP orders it overwrites OrderDate with AsapTime.
 * ParseAndApply either copies the order id, version and contact details onto CurrentOrder and
 * saves the module, or throws when the checkout is declined.
 */
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Tasks.V2;
using SyveTor.Payment;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
	public class CheckoutTask : BaseJsonTask
	{
		/// <summary>
		/// Chooses between the "checkout" endpoint with WriteCardPositionInfo and the "checkout-v2"
		/// endpoint with PreCheckTask.WriteMenuItems.
		/// </summary>
		private readonly bool _oldMenu;

		public CheckoutTask(bool oldMenu = false)
			: base(System.Net.Http.HttpMethod.Post, false)
		{
			_oldMenu = oldMenu;
		}

		public override string GetUrl()
		{
			return Server.GetDOPhoneServerUrl() + "/digitalordering/api/v1/" + (_oldMenu ? "checkout" : "checkout-v2");
		}

		public override string GenerateRequest()
		{
			var order = DigitalOrderingModule.Instance.CurrentOrder;

			var json = new JObject();
			json.Add("clientId", Engine.Instance.User.ClientId);
			json.Add("processId", order.ProcessId);

			// Delivery orders add building coordinates, address lines and district, and include
			// addressZipCode only when it is non-empty.
			if (order.IsDelivery())
			{
				JObject coor = new JObject();
				coor.Add("lat", order.DeliveryPlace.Latitude);
				coor.Add("lon", order.DeliveryPlace.Longitude);
				json.Add("coordinatesBuilding", coor);
				json.Add("addressBuilding", order.Address);
				json.Add("addressApartment", order.Address2);
				json.Add("districtId", order.SelectedRegionId);
				if (!string.IsNullOrEmpty(order.AddressZipCode))
				{
					json.Add("addressZipCode", order.AddressZipCode);
				}
			}

			// Only pick-up and eat-in orders name an outlet; delivery orders are located by
			// address instead.
			if (order.Process.Type == DoProcessType.PickUp || order.Process.Type == DoProcessType.EatIn)
			{
				json.Add("outletId", order.OutletId);
			}

			JObject completeOrderTime = new JObject();
			completeOrderTime.Add("type", order.CompleteOrderType == LpOrderType.Asap ? "ASAP" : "CUSTOM");
			// This mutates the shared order, so after the call OrderDate holds AsapTime. The time
			// fields are still taken from OrderTimeFrom and OrderTimeTo.
			if (order.CompleteOrderType == LpOrderType.Asap)
			{
				order.OrderDate = order.AsapTime;
			}
			completeOrderTime.Add("date", LpDateTime.DateToStringServerFormat(order.OrderDate));
			completeOrderTime.Add("timeFrom", LpDateTime.TimeToStringServerFormat(order.OrderTimeFrom));
			if (order.IsDelivery())
			{
				// Only delivery orders send an end of the time window.
				completeOrderTime.Add("timeTo", LpDateTime.TimeToStringServerFormat(order.OrderTimeTo));
			}
			json.Add("completeOrderTime", completeOrderTime);

			if (order.Form != null)
				json.Add("filledFormId", order.FilledFormToken);

			JObject payment = new JObject();
			payment.Add("type", PaymentModule.Instance.GetCurrentPaymentMethodForCheckoutTask().PaymentTypeStr);
			payment.Add("subtotal", order.GetSubtotal());
			payment.Add("tipPercent", order.SelectedTipPercent);
			payment.Add("tipAmount", order.GetTip(order.SelectedTipPercent));
			if (order.IsDelivery())
			{
				payment.Add("deliveryFee", order.GetDeliveryFee());
			}
			// The tax key is left out entirely when tax is zero or negative.
			if (order.GetTax() > 0)
			{
				payment.Add("tax", order.GetTax());
			}
			// The tip amount and the total are both computed from SelectedTipPercent, so they stay
			// consistent with each other.
			payment.Add("total", order.GetTotal(order.SelectedTipPercent));
			json.Add("payment", payment);

			if (_oldMenu)
			{
				// Cart entries are split by the type of their menu item: MenuPosition entries go
				// to "items" and GiftPosition entries go to "gifts". An entry of any other type
				// appears in neither list.
				json.Add("items", WriteCardPositionInfo(order.Cart.Entities.Where(arg => arg.MenuItem is MenuPosition)));
				json.Add("gifts", WriteCardPositionInfo(order.Cart.Entities.Where(arg => arg.MenuItem is GiftPosition)));
			}
			else
			{
				json.Add("items", PreCheckTask.WriteMenuItems(order.Cart.Entities.Where(arg => arg.MenuItem is MenuPosition), true));
				json.Add("gifts", PreCheckTask.WriteMenuItems(order.Cart.Entities.Where(arg => arg.MenuItem is GiftPosition), true));
			}


			return json.ToString();
		}

		/// <summary>
		/// Old-menu serializer for cart entries, including each entry's selected modifiers.
		/// </summary>
		private static JArray WriteCardPositionInfo(System.Collections.Generic.IEnumerable<CartMenuItem> positions)
		{
			JArray items = new JArray();

			foreach (var position in positions)
			{
				JObject itemJson = new JObject();

				// Gifts are identified by menu item UUID plus the linked present id and priced in
				// points. Regular positions use the cart entry id and the money price.
				if (position.MenuItem is GiftPosition)
				{
					GiftPosition giftPosition = position.MenuItem as GiftPosition;
					itemJson.Add("item-id", giftPosition.MenuItemUuid);
					itemJson.Add("id", giftPosition.LinkedPresentId);
					itemJson.Add("price", position.MenuItem.Prices.PointsCount);
				}
				else
				{
					itemJson.Add("id", position.Id);
					itemJson.Add("price", position.MenuItem.Prices.Price);
				}
				itemJson.Add("count", position.Count);

				JArray jsonGroupsWithModifiers = new JArray();

				foreach (var group in position.CartGroupModifiers)
				{
					// Groups with no selected modifiers are skipped. Within a group that is kept,
					// only selected modifiers are written.
					if (group.CountOfSelectedModifiers == 0)
						continue;

					JObject groupJson = new JObject();
					groupJson.Add("id", group.Id);
					JArray jsonModifiers = new JArray();
					foreach (var modifier in group.CartModifiers)
					{
						if (modifier.Selected)
						{
							JObject modifierJson = new JObject();
							modifierJson.Add("id", modifier.Id);
							modifierJson.Add("price", modifier.Price);
							jsonModifiers.Add(modifierJson);
						}
					}
					groupJson.Add("modifiers", jsonModifiers);
					jsonGroupsWithModifiers.Add(groupJson);
				}

				itemJson.Add("modifiersGroups", jsonGroupsWithModifiers);

				items.Add(itemJson);
			}

			return items;
		}

		public override void ParseAndApply(JObject root)
		{
			// "accepted" must be present; if it is missing, ToString is called on null and throws.
			// A missing resultText becomes an empty string.
			bool accepted = System.Convert.ToBoolean(root["accepted"].ToString());
			var resultText = root["resultText"] != null ? (string)root["resultText"] : "";
			if (accepted)
			{
				// On acceptance, orderId and version are required, while statusString and
				// deliveryServicePhone are optional.
				DigitalOrderingModule.Instance.CurrentOrder.OrderId = System.Convert.ToInt32(root["orderId"].ToString());
				DigitalOrderingModule.Instance.CurrentOrder.Version = System.Convert.ToInt64(root["version"].ToString());
				if (root["statusString"] != null)
				{
					DigitalOrderingModule.Instance.CurrentOrder.StatusString = (string)root["statusString"];
				}
				if (root["deliveryServicePhone"] != null)
				{
					DigitalOrderingModule.Instance.CurrentOrder.DeliveryServicePhoneToCall = (string)root["deliveryServicePhone"]["dialFormat"];
					DigitalOrderingModule.Instance.CurrentOrder.DeliveryServicePhoneToShow = (string)root["deliveryServicePhone"]["visibleFormat"];
				}
				DigitalOrderingModule.Instance.CurrentOrder.SuccessMessage = resultText;
				// Persists the order only after every field from the response has been copied onto
				// it.
				DigitalOrderingModule.Instance.Save();
			}
			else
			{
				// A declined checkout writes no response fields to the order, although the
				// OrderDate change from GenerateRequest remains.
				throw new LpTaskException("Checkout was declined: " + resultText);
			}
		}

		public override bool IsAuthorizationNeeded()
		{
			// Checkout is sent only as an authorized request.
			return true;
		}

		public override bool ShouldEncryptRequest()
		{
			// The checkout body is encrypted because it carries address and payment data.
			return true;
		}
	}

}
