/*
 * Builds the JSON body for the order pre-check request from the module's current order, and
 * applies the server's verdict back to that order. GenerateRequest writes client, process and
 * location data, the subtotal, and the cart entries split into menu positions and gifts. Those
 * entries are serialized by the static WriteMenuItems, whose forCheckout flag adds tax and sort
 * fields. ParseAndApply reads the response as a DoPreCheck and copies tax and delivery fee onto
 * the order only when accepted. With no current order, the body is an empty object and the
 * response is ignored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;

namespace SyveTor.DigitalOrdering.Tasks.V2
{
	public class PreCheckTask : BaseDoTask
	{
		public override string RequestName => "order/precheck";

		private DOOrder _currentOrder;

		public bool Accepted { get; private set; }

		public PreCheckTask() : base(HttpMethod.Post)
		{
		    Timeout = 20;
		}

		public override string GenerateRequest()
		{
			// ParseAndApply does not use this field; it reads the module's current order again.
			_currentOrder = DigitalOrderingModule.Instance.CurrentOrder;

			var root = new JObject();
            // Without a current order nothing is added, so the body sent is "{}".
            if (_currentOrder != null)
			{
				root.Add("clientId", Engine.Instance.User.ClientId);

			    root.Add("processId", _currentOrder.ProcessId);
				// Going through JToken.FromObject gives the serializer's representation of the
				// process type rather than the type's own ToString.
				root.Add("processType", JToken.FromObject(_currentOrder.Process.Type).ToString());
			    // Delivery orders send the selected region as districtId, and all others send
			    // outletId, so exactly one of the two keys is present.
			    if (_currentOrder.Process.Type.IsDelivery())
			    {
			        root.Add("districtId", _currentOrder.SelectedRegionId);
			    }
			    else
			    {
			        root.Add("outletId", _currentOrder.OutletId);
			    }
			    root.Add("subtotal", _currentOrder.GetSubtotal());

				// Entities are split by menu item type; an entity that is neither a MenuPosition
				// nor a GiftPosition lands in neither array.
				root.Add("items", WriteMenuItems(
					_currentOrder.Cart.Entities.Where(arg => arg.MenuItem is MenuPosition), 
					forCheckout: false
				));
			    root.Add("gifts", WriteMenuItems(
			        _currentOrder.Cart.Entities.Where(arg => arg.MenuItem is GiftPosition),
			        forCheckout: false
                ));
            }

		    return root.ToString();
		}

		public override void ParseAndApply(JObject root)
		{
			var currentOrder = DigitalOrderingModule.Instance.CurrentOrder;

		    if (currentOrder != null)
			{
				var check = root.ToObject<DoPreCheck>();

				Accepted = check.Accepted;

			    // Only tax and delivery fee are taken from an accepted check; the early return
			    // skips the rejection logging.
			    if (Accepted)
			    {
			        currentOrder.Tax = check.Tax;
                    currentOrder.PreCheckDeliveryFee = check.DeliveryFee;
                    return;
                }

				// On rejection the order's Tax and PreCheckDeliveryFee keep their previous values.
				LpLogger.LOG_E("PreCheck was not accepted\n" + $"Subtotal:{check.Subtotal}\n" + $"DeliveryFee:{check.DeliveryFee}\n" + $"Tax:{check.Tax}\n");

				foreach (var message in check.Messages)
				{
					LpLogger.LOG_W(message.Text);
				}
			}
		}

		public static JArray WriteMenuItems(IEnumerable<CartMenuItem> positions, bool forCheckout)
		{
			var comboPositions = new JArray();
			foreach (var cartPosition in positions)
			{
				var position = cartPosition.GetFromMenu();

				var menuPosition = new JObject();

				// Gifts are priced in points and identified by their linked present id instead of
				// the cart id and category.
				if (position is GiftPosition gift)
				{
					menuPosition.Add("menuItemUuid", gift.MenuItemUuid);
					menuPosition.Add("id", gift.LinkedPresentId);
					menuPosition.Add("price", gift.Prices.PointsCount);
				}
				else
				{
					// Called before CategoryUuid is read, since that value feeds both categoryUuid
					// and the checkout sort-order lookups.
					cartPosition.EnsureCategoryUuid();

					menuPosition.Add("id", cartPosition.Id);
					menuPosition.Add("categoryUuid", cartPosition.CategoryUuid);
					menuPosition.Add("price", position.Prices.Price);

					if (forCheckout)
					{
						menuPosition.Add("taxRates", new JArray(position.Prices.Money.Taxes));
						menuPosition.Add("categorySortOrder",
							cartPosition.GetMenu().GetFirstCategorySortOrder(cartPosition.CategoryUuid));
						menuPosition.Add("sortOrder",
							position.GetSortOrder(cartPosition.CategoryUuid));
					}
				}

				menuPosition.Add("count", cartPosition.Count);
				menuPosition.Add("title", cartPosition.Label);

				menuPosition.Add("posCode", position.PosCode);
                menuPosition.Add("menuItemPosId", position.PosId);
                // basePrice always comes from the menu price; for gifts this differs from "price",
                // which holds points.
                menuPosition.Add("basePrice", position.Prices.Price);

				var groupModifiers = new JArray();
				foreach (var modifiers in cartPosition.CartGroupModifiers)
				{
				    // Groups with no selected modifiers are left out entirely instead of being
				    // sent with an empty list.
				    if (modifiers.CountOfSelectedModifiers == 0)
				    {
				        continue;
				    }

				    var toAdd = new JObject();
				    var groupModifier = modifiers.GroupModifier;
				    
				    toAdd.Add("id", modifiers.Id);
				    // freePrice and freeQuantity are written only when positive, so a zero value
				    // means the key is absent.
				    if (groupModifier.Free.CostMoney > decimal.Zero)
				    {
				        toAdd.Add("freePrice", groupModifier.Free.CostMoney);
				    }

				    if (groupModifier.Free.Quantity > 0)
				    {
				        toAdd.Add("freeQuantity", groupModifier.Free.Quantity);
				    }

				    toAdd.Add("posCode", groupModifier.PosCode);
				    toAdd.Add("sortOrder", groupModifier.SortOrder);

					var modifiersInGroup = new JArray();
					foreach (var modifier in modifiers.CartModifiers)
					{
					    if (!modifier.Selected)
					    {
					        continue;
					    }

						var modifierToAdd = new JObject();

						var mod = modifier.Modifier;

						modifierToAdd.Add("id", modifier.Id);
						// price comes from the cart modifier, while basePrice, posCode and posId
						// come from the underlying menu modifier.
						modifierToAdd.Add("price", modifier.Price);
					    modifierToAdd.Add("title", modifier.Label);
                        modifierToAdd.Add("basePrice", mod.Prices.Price);
						modifierToAdd.Add("posCode", mod.PosCode);
						modifierToAdd.Add("posId", mod.PosId);

						if (forCheckout)
						{
						    modifierToAdd.Add("sortOrder", modifier.SortOrder);
						}

						modifiersInGroup.Add(modifierToAdd);
					}
                    
				    toAdd.Add("modifiers", modifiersInGroup);

					groupModifiers.Add(toAdd);
				}
				menuPosition.Add("modifiersGroups", groupModifiers);

				comboPositions.Add(menuPosition);
			}
			return comboPositions;
		}
	}
}
