/*
 * Reads the sync-menu XML reply into menu data. Parse writes settings straight onto
 * MenuModule.Instance: header, form texts, minimal order, working hours, zip codes, delivery
 * price, commission, icon and payment options. Add, remove and update lists for categories and
 * menu items, plus the two question lists, stay on this response, and SyncMenuTask applies them
 * afterwards. Remove entries are looked up by id among objects the module already holds, so they
 * reflect the model as it stood during parsing. A category or card whose fields fail to convert is
 * logged and skipped on its own rather than failing the whole reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Payment.Model;
using Newtonsoft.Json;

namespace SyveTor.Menu.Tasks
{
	public class SyncMenuResponse : Response
	{
		/// <summary>
		/// Write-only: Parse stores the reply's current-server-timestamp here.
		/// </summary>
		public long CurrentServerTimestamp
		{
			set => currentServerTimestamp = value;
		}

		public SyncMenuResponse(XElement response)
			: base(response)
		{ }

		public override void Parse()
		{
			CurrentServerTimestamp = Convert.ToInt64(RootElement.GetAttributeValue("current-server-timestamp"));
			ProtocolVersion = RootElement.GetAttributeValue("protocol-version");
			// Version and header are written to the module on every sync, with no presence check.
			long version = Convert.ToInt64(RootElement.GetAttributeValueTag("version"));
			string header = RootElement.GetCData("menu-screen-header");
			MenuModule.Instance.Version = version;
			MenuModule.Instance.Header = header;

			// Each optional text below keeps its previous module value when its element is missing
			// from the reply.
			if(RootElement.Contains("menu-screen-text"))
			{
				MenuModule.Instance.MenuScreenText = RootElement.GetCData("menu-screen-text");
			}

			if(RootElement.Contains("delivery-form-text"))
			{
				MenuModule.Instance.DeliveryFormText = RootElement.GetCData("delivery-form-text");
			}

			if(RootElement.Contains("delivery-form-questions"))
			{
				// Questions stay on the response; SyncMenuTask merges them into the module and
				// then sorts them.
				DeliveryQuestions = ParseQuestions(RootElement, "delivery-form-questions");
			}

			if(RootElement.Contains("pickup-form-text"))
			{
				MenuModule.Instance.PickUpFormText = RootElement.GetCData("pickup-form-text");
			}

			if(RootElement.Contains("pickup-form-questions"))
			{
				PickUpFormQuestions = ParseQuestions(RootElement, "pickup-form-questions");
			}

			if(RootElement.Contains("delivery-eula-link"))
			{
				MenuModule.Instance.DeliveryEula = RootElement.GetCData("delivery-eula-link");
			}

			if(RootElement.Contains("minimal-delivery-order"))
			{
				// Read from the amount attribute of the element, not from its text.
				MenuModule.Instance.MinimalDeliveryOrderAmount = Convert.ToInt32(RootElement.GetElement("minimal-delivery-order").GetAttributeValue("amount"));
			}

			// Categories are parsed before items. Remove lookups in both read the module before
			// SyncMenuTask changes it.
			ParseMenuCategories();
			ParseMenuItems();

			if(RootElement.Contains("delivery-working-hours"))
			{
				XElement itemElement = RootElement.GetElement("delivery-working-hours");
				List<DeliveryDay> days = ParseDeliveryWorkingHours(itemElement);
				// The working-hours element must contain a value-to-show descendant, because First
				// throws without one and nothing here catches it.
				MenuModule.Instance.DeliveryWorkingHoursText = itemElement.Descendants("value-to-show").First().Value;
				MenuModule.Instance.DeliveryWorkingHours = days;

				if(itemElement.Contains("enable-order-anyway"))
				{
					// The flag changes only when the element has a value attribute; otherwise the
					// previous setting stays. bool.Parse accepts "true" or "false" in any case and
					// throws on other text.
					if(itemElement.Descendants("enable-order-anyway").First().Attribute("value") != null)
					{
						MenuModule.Instance.OrderingOutsideWorkingHoursEnabled = bool.Parse(
							itemElement.GetAttributeValueTag("enable-order-anyway"));
					}
				}
			}

			if(RootElement.Contains("delivery-accepted-zip-codes"))
			{
				XElement itemElement = RootElement.GetElement("delivery-accepted-zip-codes");
				List<int> zipCodes = ParseZipCodes(itemElement);
				// Zip codes replace the whole previous list.
				MenuModule.Instance.ZipCodes = zipCodes;
			}

			if(RootElement.Contains("delivery-price"))
			{
				XElement priceElement = RootElement.GetElement("delivery-price");
				MenuModule.Instance.DeliveryPriceAmount = Convert.ToInt32(priceElement.GetAttributeValue("amount"));
				// int.MinValue marks "no free-delivery threshold". For example, amount="300"
				// without free-after-amount gives a price of 300 and a threshold of int.MinValue.
				MenuModule.Instance.DeliveryPriceFreeAfterAmount = priceElement.Attribute("free-after-amount") != null
					? Convert.ToInt32(priceElement.GetAttributeValue("free-after-amount"))
					: int.MinValue;
			}

			if(RootElement.Contains("commission"))
			{
				XElement commissionPriceElement = RootElement.GetElement("commission");
				// Invariant culture makes "0.05" parse as 0.05 even on a device whose culture uses
				// a comma as the decimal separator.
				MenuModule.Instance.Commission = Convert.ToDecimal(
					commissionPriceElement.GetAttributeValue("value"), CultureInfo.InvariantCulture);
			}

			if(RootElement.Contains("delivery-details"))
			{
				XElement detaslElement = RootElement.GetElement("delivery-details");
				MenuModule.Instance.DetailsButtonName = detaslElement.GetCData("button-name");
				MenuModule.Instance.DetailsText = detaslElement.GetCData("details");
			}

			if(RootElement.Contains("cart-icon"))
			{
				// A value other than "cart" or "instruments" leaves Icon unchanged. Only a missing
				// element resets it to Cart.
				string icon = RootElement.GetAttributeValueTag("cart-icon");
				// ReSharper disable once SwitchStatementMissingSomeCases
				switch (icon)
				{
					case "cart":
						MenuModule.Instance.Icon = IconType.Cart;
						break;
					case "instruments":
						MenuModule.Instance.Icon = IconType.Instruments;
						break;
				}
			}
			else
			{
				MenuModule.Instance.Icon = IconType.Cart;
			}

			// Every sync sets card view, whatever the reply contains.
			MenuModule.Instance.MenuViewType = ViewType.CardView;

			if(RootElement.Contains("payment-options"))
			{
				// A fresh list replaces the previous one whenever the element is present, and
				// unrecognised types are skipped. For example, bank-card-app then cache-courier
				// gives [BankCardApp, Courier].
				MenuModule.Instance.PaymentOptions = new List<PaymentMethod.Types>();
				foreach (XElement paymentVariantElement in RootElement.GetElementsList("payment-options", "payment-option"))
				{
					if (paymentVariantElement.GetAttributeValue("type") == "bank-card-app")
					{
						MenuModule.Instance.PaymentOptions.Add(PaymentMethod.Types.BankCardApp);
					}
					else if (paymentVariantElement.GetAttributeValue("type") == "cache-courier")
					{
						MenuModule.Instance.PaymentOptions.Add(PaymentMethod.Types.Courier);
					}
					else if (paymentVariantElement.GetAttributeValue("type") == "bank-card-courier")
					{
						MenuModule.Instance.PaymentOptions.Add(PaymentMethod.Types.CourierCard);
					}
				}
			}
		}

		/// <summary>
		/// Converts the value of every zip-code descendant to int, in document order.
		/// </summary>
		private List<int> ParseZipCodes(XElement daysElement)
		{
			List<int> result = new List<int>();
			IEnumerable<XElement> itemElements = daysElement.Descendants("zip-code");
			result.AddRange(itemElements.Select(element => Convert.ToInt32(element.GetAttributeValue("value"))));
			return result;
		}

		/// <summary>
		/// Builds one DeliveryDay per day descendant. The from and to values are passed on as
		/// strings, with no checks here.
		/// </summary>
		private List<DeliveryDay> ParseDeliveryWorkingHours(XElement daysElement)
		{
			var result = new List<DeliveryDay>();
			IEnumerable<XElement> itemElements = daysElement.Descendants("day");
			result.AddRange(itemElements.Select(ParseDayItem));
			return result;
		}

		private DeliveryDay ParseDayItem(XElement element)
		{
			string name = element.GetAttributeValue("name");
			string from = element.GetAttributeValue("from");
			string to = element.GetAttributeValue("to");
			return new DeliveryDay(name, from, to);
		}

		private void ParseMenuCategories()
		{
			// Each add, remove and update section is optional. A list property is assigned only
			// when its section is present.
			XElement categoriesElement = RootElement.GetElement("categories");

			if(categoriesElement.Contains("add"))
			{
				CategoriesToAdd = ParseCategoriesList(categoriesElement.GetElementsList("add", "category"));
			}

			if(categoriesElement.Contains("remove"))
			{
				CategoriesToRemove = ParseCategoriesListRemove(categoriesElement.GetElementsList("remove", "category"));
			}

			if(categoriesElement.Contains("update"))
			{
				CategoriesToUpdate = ParseCategoriesList(categoriesElement.GetElementsList("update", "category"));
			}
		}

		private List<MenuCategory> ParseCategoriesList(IEnumerable<XElement> categoryElements)
		{
			var categories = new List<MenuCategory>();
			foreach (XElement categoryElement in categoryElements)
			{
				// The id is read outside the try so the catch can log it. A failure converting the
				// id itself is not caught by this loop.
				var id = Convert.ToInt32(categoryElement.GetAttributeValue("id"));
				try
				{
					var version = Convert.ToInt64(categoryElement.GetAttributeValue("version"));
					var priority = Convert.ToInt32(categoryElement.GetAttributeValue("priority"));
					var imagePart = categoryElement.GetAttributeValue("image-url-part");
					var name = categoryElement.GetCData("name");
					var category = new MenuCategory(version, id, priority, name, imagePart, null);
					// The description is set after construction, and only when the element exists.
					if(categoryElement.Contains("description"))
					{
						category.Description = categoryElement.GetCData("description");
					}
					categories.Add(category);
				}
				catch (Exception ex)
				{
					LpLogger.LOG_E("Cant parse menu category: " + id, ex);
				}
			}
			return categories;
		}

		private List<MenuCategory> ParseCategoriesListRemove(IEnumerable<XElement> categoryElements)
		{
			// Each id is resolved through MenuCategory.FindCategoryById, so the list holds
			// category objects already known at parse time rather than new ones.
			return categoryElements
				.Select(element => Convert.ToInt32(element.GetAttributeValue("id")))
				.Select(MenuCategory.FindCategoryById).ToList();
		}

		private void ParseMenuItems()
		{
			XElement menuItemsElement = RootElement.GetElement("menu-items");
			if(menuItemsElement.Contains("add"))
			{
				MenuItemsToAdd = ParseMenuCardsList(menuItemsElement.GetElementsList("add", "menu-item"));
			}

			if(menuItemsElement.Contains("remove"))
			{
				MenuItemsToRemove = ParseMenuItemToRemove(menuItemsElement.GetElementsList("remove", "menu-item"));
			}

			if(menuItemsElement.Contains("update"))
			{
				MenuItemsToUpdate = ParseMenuCardsList(menuItemsElement.GetElementsList("update", "menu-item"));
			}
		}

		private List<MenuCard> ParseMenuCardsList(IEnumerable<XElement> cardElements)
		{
			var cards = new List<MenuCard>();

			foreach (XElement itemElement in cardElements)
			{
				var id = Convert.ToInt32(itemElement.GetAttributeValue("id"));
				try
				{
					var version = Convert.ToInt64(itemElement.GetAttributeValue("version"));
					var priority = Convert.ToInt32(itemElement.GetAttributeValue("priority"));
					var categoryId = Convert.ToInt32(itemElement.GetAttributeValue("category-id"));
					var imagePart = itemElement.GetAttributeValue("image-url-part");
					var previewString = itemElement.GetCData("previewtext");
					// A missing description becomes an empty string.
					var description = itemElement.Contains("description")
						? itemElement.GetCData("description")
						: "";
					var menuItem = new MenuItem(version, id,
						priority, categoryId, previewString, description, imagePart, 0, true);

					if(itemElement.Contains("price"))
					{
						XElement priceElement = itemElement.GetElement("price");
						// Price and its visibility change only when a price element exists.
						menuItem.Price = Convert.ToInt32(priceElement.GetAttributeValue("value"));
						// Visibility defaults to true when the attribute is absent.
						// Convert.ToBoolean accepts "true" or "false" and throws on other text,
						// which the catch below logs.
						menuItem.PriceVisible = priceElement.Attribute("visible") == null
							? true
							: Convert.ToBoolean(priceElement.GetAttributeValue("visible"));
					}

					if(itemElement.Contains("text-tag"))
					{
						XElement textTagElement = itemElement.GetElement("text-tag");
						string color = textTagElement.GetAttributeValue("color");
						// The tag text comes from the element's value, and the color attribute
						// goes through StringToByteArray.
						menuItem.Tag = textTagElement.Value;
						menuItem.TagColor = StringToByteArray(color);
					}

					if(itemElement.Contains("icon-tags"))
					{
						XElement iconTagsElement = itemElement.GetElement("icon-tags");
						// Tags are split on commas without trimming. "hot1,vegan" yields Hot1 and
						// Vegan, while "hot1, vegan" yields only Hot1, because " vegan" matches no
						// case.
						string[] attribute = iconTagsElement.GetAttributeValue("value").Split(',');
						// Clearing first leaves only the tags listed in this element.
						menuItem.BageTypes.Clear();
						foreach (string type in attribute)
						{
							switch (type)
							{
								case "hot1":
									menuItem.BageTypes.Add(MenuItem.BadgeType.Hot1);
									break;
								case "hot2":
									menuItem.BageTypes.Add(MenuItem.BadgeType.Hot2);
									break;
								case "hot3":
									menuItem.BageTypes.Add(MenuItem.BadgeType.Hot3);
									break;
								case "vegan":
									menuItem.BageTypes.Add(MenuItem.BadgeType.Vegan);
									break;
							}
						}
					}

					cards.Add(new MenuCard(menuItem));
				}
				catch (Exception ex)
				{
					LpLogger.LOG_E("Cant parse menu card element: " + id, ex);
				}
			}

			return cards;
		}

		private List<MenuCard> ParseMenuItemToRemove(IEnumerable<XElement> elements)
		{
			// Items are looked up by id in the module's current menu, so the list holds existing
			// card objects.
			return elements
				.Select(element => Convert.ToInt32(element.GetAttributeValue("id")))
				.Select(id => MenuModule.Instance.FindMenuItemById(id)).ToList();
		}

		/// <summary>
		/// Set by Parse and read by SyncMenuTask after it constructs the response.
		/// </summary>
		public List<MenuCategory> CategoriesToAdd { get; set; }
		public List<MenuCategory> CategoriesToRemove { get; set; }
		public List<MenuCategory> CategoriesToUpdate { get; set; }
		private long currentServerTimestamp;

		public List<MenuCard> MenuItemsToRemove { get; set; }
		public List<MenuCard> MenuItemsToAdd { get; set; }
		public List<MenuCard> MenuItemsToUpdate { get; set; }

		public List<QuestionField> PickUpFormQuestions { get; set; }

		public List<QuestionField> DeliveryQuestions { get; set; }
	}
}
