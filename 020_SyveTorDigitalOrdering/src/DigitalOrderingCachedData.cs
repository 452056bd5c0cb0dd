/*
 * Holds digital-ordering state for the app: paid orders, processes with their version, delivery
 * places, menus and the current order. Orders are left out of this class's own serialization. They
 * are loaded from and saved to a separate JSON cache entry under a lock. Saving sorts them by
 * priority and writes only the first ten. Menus are created on first request and kept per
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Utils;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering
{
	[Serializable]
	public class DigitalOrderingCachedData : LpSerializable<DigitalOrderingCachedData>
	{
		private const string OrdersCacheFile = "do_orders_1";

		/// <summary>
		/// Because this field is NonSerialized, it can be null after deserialization; the Orders
		/// property recreates it on demand.
		/// </summary>
		[NonSerialized]
		private List<DOPaidOrder> _orders;

		public DeliveryPlaces DeliveryPlaces = new DeliveryPlaces();
		private readonly Dictionary<MenuIdentificator, DoMenu> _menus;
		private readonly object _ordersLock = new object();
		private string _processesTitle;

		public DigitalOrderingCachedData()
		{
			_orders = new List<DOPaidOrder>();

			Processes = new List<DOProcess>();
			ProcessesVersion = 0;

			_menus = new Dictionary<MenuIdentificator, DoMenu>();
		}

		public int OutletIdOfLastOrderWithBankCard { get; set; }

		public string ProcessesTitle
		{
			set => _processesTitle = value;
		}

		public long ProcessesVersion { get; set; }

		public List<DOProcess> Processes { get; set; }

		public List<DOPaidOrder> Orders => _orders ?? (_orders = new List<DOPaidOrder>());

		public override void LoadPersistenceFields()
		{
			try
			{
				lock (_ordersLock)
				{
					var savedOrders = Engine.Instance.CacheController.LoadJson<List<DOPaidOrder>>(OrdersCacheFile);
					// A missing or empty saved list leaves the in-memory orders as they are rather
					// than clearing them.
					if (savedOrders != null && savedOrders.Count > 0)
					{
						_orders = savedOrders;
					}
				}
			}
			catch (Exception e)
			{
				// Load errors are logged and swallowed, so startup continues with whatever orders
				// are already in memory.
				LpLogger.LOG_E("Load do orders:", e);
			}
		}

		public void SaveOrders()
		{
			lock (_ordersLock)
			{
				// The live list itself is reordered, so later readers of Orders see the sorted
				// order. With fifteen orders, all fifteen stay in memory but only the top ten are
				// written.
				Orders.Sort(DOPaidOrder.PriorityComparator);

				var firstTenOrders = Orders.Take(10);

				Engine.Instance.CacheController.SaveAsJson(OrdersCacheFile, firstTenOrders);
			}
		}

		public DOOrder CurrentOrder { get; set; }

		public DoMenu GetMenu(MenuIdentificator key)
		{
			if (_menus.ContainsKey(key))
			{
				return _menus[key];
			}
			
			LpLogger.LOG_I($"add new Menu in app zoneId: {key.ZoneId}, processId: {key.ProcessId}, processType: {key.ProcessType}");

			var menu = new DoMenu(key);
			// On a miss, an empty DoMenu is stored for the key, so later calls with an equal key
			// return the same instance.
			_menus[key] = menu;
			return menu;
		}
	}
}
