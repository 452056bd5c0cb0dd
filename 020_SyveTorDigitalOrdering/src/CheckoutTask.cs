/*
 * Sends the current digital order to the checkout endpoint and records the server's answer on that
 * order. GenerateRequest serialises the order from DigitalOrderingModule.Instance.CurrentOrder,
 * together with the client id and current payment method, into one JSON object. Per-modifier
 * prices are worked out after free allowances are applied. ParseAndApply copies the order id,
 * version and status texts back onto the same order and saves the module, or throws when the
 * server declines. The request requires authorization and is encrypted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Payment;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using SyveTor.Core.Utils;
using SyveTor.Core.Logger;
using SyveTor.Payment.Model;

namespace SyveTor.DigitalOrdering
{
	public class CheckoutTask : BaseJsonTask
	{
        public CheckoutTask() : base(HttpMethod.Post, false)
		{
        }
        
		public override string GetUrl()
		{
            return Server.GetDOPhoneServerUrl() + "/digitalordering/api/v1/checkout";
		}

        /// <summary>
        /// Fields are added only when they apply: address and district for delivery, and outlet for
        /// take-out or eat-in.
        /// </summary>
        public override string GenerateRequest()
        {
            var order = DigitalOrderingModule.Instance.CurrentOrder;

            var root = new JObject();

            root.Add("clientId", Engine.Instance.User.ClientId);
            root.Add("processId", order.ProcessId);

            if(order.IsDelivery())
            {
                root.Add("addressBuilding", order.Address);
                root.Add("addressApartment", order.Address2);
                root.Add("districtId", order.SelectedRegionId);
                if (!string.IsNullOrEmpty(order.AddressZipCode))
                {
                    root.Add("addressZipCode", order.AddressZipCode);
                }
            }


            if (order.Process.Type == DOProcess.Types.TakeOut || order.Process.Type == DOProcess.Types.EatIn)
            {
                root.Add("outletId", order.OutletId);
            }

            var completeOrderTime = new JObject();
            completeOrderTime.Add("type", order.CompleteOrderType == DigitalOrdering.CompleteOrderType.ASAP ? "ASAP" : "CUSTOM");
            // For ASAP orders this writes AsapTime into order.OrderDate, so the order itself
            // changes as a side effect of building the request.
            if (order.CompleteOrderType == DigitalOrdering.CompleteOrderType.ASAP)
            {
                order.OrderDate = order.AsapTime;
            }
            completeOrderTime.Add("date", LpDateTime.DateToStringServerFormat(order.OrderDate));
            completeOrderTime.Add("timeFrom", LpDateTime.TimeToStringServerFormat(order.OrderTimeFrom));
            // Only delivery orders send an end time; other processes send a single start time.
            if (order.IsDelivery())
            {
                completeOrderTime.Add("timeTo", LpDateTime.TimeToStringServerFormat(order.OrderTimeTo));
            }

            root.Add("completeOrderTime", completeOrderTime);

            // The form token is sent only when the order has a form attached.
            if (order.Form != null)
            {
                root.Add("filledFormId", order.FilledFormToken);
            }

            var payment = new JObject();
            payment.Add("type", PaymentModule.Instance.GetCurrentPaymentMethod().PaymentTypeStr);
            payment.Add("subtotal", order.GetSubtotal());
            // The tip percent is sent with the amount and total derived from it, so all three come
            // from the same SelectedTipPercent.
            payment.Add("tipPercent", order.SelectedTipPercent);
            payment.Add("tipAmount", order.GetTip(order.SelectedTipPercent));

            if (order.IsDelivery()) 
            {
                payment.Add("deliveryFee", order.GetDeliveryFee ());
            }

            payment.Add("tax", order.GetTax());
            payment.Add("total", order.GetTotal(order.SelectedTipPercent));

            root.Add("payment", payment);

            // Cart entries are split by position type: menu positions go under items and gift
            // positions under gifts. Entries of any other type are sent in neither.
            root.Add("items", WriteCardPositionInfo(order.GetCartItemsList().Where(arg=>arg.Position is DOMenuPosition)));
            root.Add("gifts", WriteCardPositionInfo(order.GetCartItemsList().Where(arg=>arg.Position is DOGiftPosition)));

            return root.ToString();
        }

        /// <summary>
        /// Writes one JSON object per cart position with id, count, unit price and the chosen
        /// modifiers grouped by modifier group.
        /// </summary>
        JArray WriteCardPositionInfo(IEnumerable<DOCartPosition> positions)
        {
            var array = new JArray();
            foreach (var menuPosition in positions)
            {
                var mp = new JObject();
                var giftPk = menuPosition.Position as DOGiftPosition;
                
                // A gift sends its menu position as item-id and the linked present as id; a normal
                // item sends the cart position's own Id.
                if (giftPk != null)
                {
                    mp.Add("item-id", giftPk.MenuPositionId);
                    mp.Add("id", giftPk.LinkedPresentId);
                }
                else
                {
                    mp.Add("id", menuPosition.Id);
                }

                mp.Add("count", menuPosition.Count);
                mp.Add("price", menuPosition.Position.Price);

                var modifiersGroups = new JArray();
                // Groups follow the position's own GroupModifiers order, and only groups with a
                // selection in menuPosition.Modifiers are written.
                foreach (var modifierGroup in menuPosition.Position.GroupModifiers)
                {
                    if (menuPosition.Modifiers.ContainsKey(modifierGroup.Id))
                    {
                        var modifiers = menuPosition.Modifiers[modifierGroup.Id];
                        var countedModifiers = GetModifiersPriceInGroup(modifierGroup.Id, modifiers, menuPosition.Position);
                        var gmToAdd = new JObject();

                        gmToAdd.Add("id", modifierGroup.Id);

                        var modifiersArray = new JArray();
                        foreach (var modifier in countedModifiers)
                        {
                            var modifierToAdd = new JObject();
                            modifierToAdd.Add("id", modifier.Key);
                            modifierToAdd.Add("price", modifier.Value);

                            modifiersArray.Add(modifierToAdd);
                        }
                        gmToAdd.Add("modifiers", modifiersArray);

                        modifiersGroups.Add(gmToAdd);
                    }
                }

                mp.Add("modifiersGroups", modifiersGroups);
                array.Add(mp);
            }

            return array;
        }

        /// <summary>
        /// Maps each chosen modifier id to the price charged after the group's free allowance for
        /// this position. A modifier id repeated within one group makes Dictionary.Add throw.
        /// </summary>
        Dictionary<int, decimal> GetModifiersPriceInGroup(int gmid, List<DOModifier> modifiers, DOPosition position)
        {
            var retDictionary = new Dictionary<int, decimal>();
            var gm = DigitalOrderingModule.Instance.GroupModifiers.FirstOrDefault(arg => arg.Id == gmid);
            var freeType = gm.FreeType(position);
            switch(freeType)
            {
                case DOGroupModifierSetting.FreeTypes.None:
                    {
                        foreach (var modifier in modifiers)
                        {
                            retDictionary.Add(modifier.Id, modifier.Price);
                        }
                        break;
                    }

                // A money allowance is spent on modifiers in list order. Example: an allowance of
                // 5 and prices 3, 4, 2 give 0 (2 left), then 2 (4 − 2, none left), then 2 at full
                // price.
                case DOGroupModifierSetting.FreeTypes.Price:
                    {
                        var freePrice = gm.FreePrice(position);
                        var internalPrice = freePrice;

                        foreach (var modifier in modifiers)
                        {
                            if (internalPrice > 0)
                            {
                                if (modifier.Price >= internalPrice)
                                {
                                    retDictionary.Add(modifier.Id, modifier.Price - internalPrice);
                                    internalPrice = 0;
                                }
                                else
                                {
                                    internalPrice -= modifier.Price;
                                    retDictionary.Add(modifier.Id, 0);
                                }
                            }
                            else
                            {
                                retDictionary.Add(modifier.Id, modifier.Price);
                            }
                        }
                        break;
                    }

                    // The first freeQuantity modifiers in list order are free and the rest pay
                    // full price. Example: with 2 free and three chosen, the third pays its own
                    // price.
                    case DOGroupModifierSetting.FreeTypes.Quantity:
                    {
                        var freeQuantity = gm.FreeQuantity(position);

                        foreach (var freeModifier in modifiers.Take(freeQuantity))
                        {
                            retDictionary.Add(freeModifier.Id, 0m);
                        }
                        foreach (var notFreeModifier in modifiers.Skip(freeQuantity))
                        {
                            retDictionary.Add(notFreeModifier.Id, notFreeModifier.Price);
                        }
                        break;
                    }

            }

            return retDictionary;
        }

        public override void ParseAndApply(JObject root)
        {
            // accepted is read through its string form, so a missing key fails here before
            // anything is stored.
            var accepted = Convert.ToBoolean(root["accepted"].ToString());
            var result = root["resultText"] != null ? (string)root["resultText"] : "";
            if (accepted)
            {
                DigitalOrderingModule.Instance.CurrentOrder.OrderId = Convert.ToInt32(root["orderId"].ToString());
                DigitalOrderingModule.Instance.CurrentOrder.Version = Convert.ToInt64(root["version"].ToString());
                if (root["statusString"] != null)
                {
                    DigitalOrderingModule.Instance.CurrentOrder.StatusString = (string)root["statusString"];
                }
                if (root["deliveryServicePhone"] != null)
                {
                    DigitalOrderingModule.Instance.CurrentOrder.DeliveryServicePhoneToCall = (string)root["deliveryServicePhone"]["dialFormat"];
                    DigitalOrderingModule.Instance.CurrentOrder.DeliveryServicePhoneToShow = (string)root["deliveryServicePhone"]["visibleFormat"];
                }
                DigitalOrderingModule.Instance.CurrentOrder.SuccessMessage = result;
                // Persists the module only after every returned field has been copied onto
                // CurrentOrder.
                DigitalOrderingModule.Instance.Save();
            }
            else
                throw new LpTaskException("Checkout was declined: " + result);
        }

        public override bool IsAuthorizationNeeded()
        {
            return true;
        }

        public override bool ShouldEncryptRequest()
        {
            return true;
        }
    }
}
