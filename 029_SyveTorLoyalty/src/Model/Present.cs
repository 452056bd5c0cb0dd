/*
 * Models a loyalty present card read from an XML coupon element and answers the app's price,
 * availability and usage questions about it. Create reads the element once and fills the price
 * (stored encrypted), validation data, usage windows, channel availability, linked
 * digital-ordering items or discount, order settings, and required items and tiers. Queries such
 * as IsAvailableInStore, ShouldPriceBeVisible and AvailableCount read shared state from the
 * LoyaltyModule singleton: its bonus card, discounts and balances. Validate builds a QR string,
 * records a pending entry, deducts points unless a feature flag is on, may hide the card, then
 * saves and starts a sync. WriteInRequest writes the card's current state back into a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Content;
using SyveTor.Images;
using SyveTor.Loyalty.Utils;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Texts;
namespace SyveTor.Loyalty.Model
{
	[Serializable]
	public class Present : Card
	{
		/// <summary>
		/// Tells which channel a linked item or discount applies to; IsDoLinkedPresent accepts All
		/// and OnlyDigitalOrdering, while IsAvailableInStore accepts All and OnlyLoyalty.
		/// </summary>
		public enum OrderingTypes
		{
			OnlyDigitalOrdering = 0,
			OnlyLoyalty = 1,
			All = 2
		}

		/// <summary>
		/// Create fills these from the availability element: InStore comes from an IN_STORE channel
		/// anywhere beneath it, the other four from a DIGITAL_ORDERING channel under pickup,
		/// delivery, eat-in or catering.
		/// </summary>
		public enum CouponAvailabilityType
		{
			Delivery = 0,
			PickUp = 1,
			EatIn = 2,
			Catering = 3,
			InStore = 4
		}

		/// <summary>
		/// CouponAvailabilityTypes returns this same set, so Create adds to it directly through the
		/// property.
		/// </summary>
		private HashSet<CouponAvailabilityType> couponAvailabilityTypes = new HashSet<CouponAvailabilityType>();

		public string OfferDetails { get; }

		public ValidationInformation ValidationInfo { get; set; }

		public string PresentUseConditionUnableCustomReason { get; set; }

		public long PresentUseConditionEnableIntervalBeginTimestamp { get; set; }

		public long PresentUseConditionEnableIntervalEndTimestamp { get; set; }

		public bool MoveToHiddenAfterUse { get; set; }

		/// <summary>
		/// Holds the points price in encrypted form; read and write it through GetPriceInPoints and
		/// SetPriceInPoints rather than assigning a plain number.
		/// </summary>
		public string SecurePriceInPoints { get; set; }

		public decimal MinDoOrderAmount { get; set; }

		/// <summary>
		/// Item ids taken from required-items; any entry makes IsCampaighPosition true.
		/// </summary>
		public List<string> RequiredItems = new List<string>();

		public bool IsAllItemsRequired;

		/// <summary>
		/// Failure texts keyed by language id; an entry whose lang-id is 0 or missing is skipped,
		/// and a repeated id overwrites the earlier text.
		/// </summary>
		public Dictionary<int, string> ErrorMessages = new Dictionary<int, string>();

		public bool IsCombinable;

		public string CustomTextPrice { get; set; }

		public string DigitalValidationCode { get; set; }

		public string DigitalValidationQrCodeString;

		/// <summary>
		/// Create sets this to true only when the element has a show-timer-on-validation-screen
		/// child.
		/// </summary>
		public bool ShowTimerOnValidationScreen { set; private get; }

		public bool PriceVisible { get; set; }

		public bool IsExtendedAvailabilityEnabled { get; set; }

		/// <summary>
		/// Create stores -1 when balance-id is absent; any value of 0 or below means no connected
		/// balance, so AvailableCount reports int.MinValue.
		/// </summary>
		public int BalanceId { get; set; }

		public HashSet<CouponAvailabilityType> CouponAvailabilityTypes => couponAvailabilityTypes;

		private List<DigitalOrderingLinkedItem> doLinkedItems = new List<DigitalOrderingLinkedItem>();

		public List<DigitalOrderingLinkedItem> DigitalOrderingLinkedItems => doLinkedItems;

		/// <summary>
		/// Set to 0 when the id does not parse; IsAvailableInStore looks up a discount only when
		/// this is above zero.
		/// </summary>
		public int DigitalOrderingLinkedDiscountId { get; set; }

		/// <summary>
		/// Create sets this whenever the linked-discount element exists, even if its id failed to
		/// parse.
		/// </summary>
		public bool IsDoLinkedDiscountExists { set; private get; }

		private int doLinkedDiscountId;

		public int DoLinkedDiscountId => doLinkedDiscountId;

		public bool IsUseConditions { get; set; }

		public bool IsSubscriptionItem { get; set; }

		public bool IsCampaighPosition => RequiredItems != null && RequiredItems.Any();

		/// <summary>
		/// Validate reads this to choose a sync that leaves out the social card and shopping list
		/// sections.
		/// </summary>
		private bool AllowSkipSyncSections => Partner.Utils.ModuleExtensions.AllowSkipSyncTag(PartnerModule.Instance.SpecificSettings);

		/// <summary>
		/// Decrypts on every call, so callers such as Validate get the current stored value each
		/// time.
		/// </summary>
		public int GetPriceInPoints()
		{
			return Utils.Crypto.LpDecryptInt(SecurePriceInPoints);
		}

		/// <summary>
		/// A present bought with points (its price is above zero).
		/// </summary>
		public bool IsCardForPoints()
		{
			return GetPriceInPoints() > 0;
		}

		public string GetPriceInPointsString()
		{
			return Formatter.FormatAmountPoints(GetPriceInPoints());
		}

		public void SetPriceInPoints(int value)
		{
			SecurePriceInPoints = Utils.Crypto.LpEncryptInt(value);
		}

		/// <summary>
		/// Fetches the partner's present price and wraps its formatted amount in " + " before and a
		/// space after; it returns that text on every call.
		/// </summary>
		public string GetPriceForPresentIfNeeded()
		{
			decimal priceForPresent = Partner.Utils.ModuleExtensions.GetPriceForPresent(PartnerModule.Instance);
			return " + " + Formatter.FormatAmount(priceForPresent, false) + " ";
		}

		/// <summary>
		/// BigImage is built from the same imageUrl with the "card-image" tag; Create passes ""
		/// instead of null when offer-details is missing.
		/// </summary>
		public Present(int id, long version, string previewText, int sectionId, long priority, string imageUrl, string shortDescription, string offerDetails = null)
			: base(id, version, previewText, sectionId, priority, imageUrl, shortDescription)
		{
			OfferDetails = offerDetails;
			BigImage = ImageFactory.Big(imageUrl, "card-image").Build();
		}

		/// <summary>
		/// The card-id, version, section-id, priority and coupon-price parts are parsed without
		/// guards, so a missing or malformed one makes Create throw; optional parts fall back to
		/// defaults.
		/// </summary>
		public static Present Create(XElement element)
		{
			Present present = new Present(Convert.ToInt32(element.GetAttributeValue("card-id")), long.Parse(element.GetAttributeValue("version")), element.GetCData("previewtext"), Convert.ToInt32(element.GetAttributeValue("section-id")), Convert.ToInt32(element.GetAttributeValueTag("priority")), element.GetAttributeValue("image-url-part"), element.Contains("short-description") ? element.GetCData("short-description") : "", element.Contains("offer-details") ? element.GetCData("offer-details") : "")
			{
				// 0 means no expiry; IsPresentExpired and GetPresentAvailableTimeLeftText treat 0
				// as unset.
				ExpirationTimestamp = ((element.Attribute("expiration-timestamp") != null) ? Convert.ToInt64(element.GetAttributeValue("expiration-timestamp")) : 0)
			};
			// A parse failure is swallowed and ValidationInfo stays null, which makes CanUseNow
			// false and Validate return null.
			if (element.Attribute("client-coupon-id") != null)
			{
				try
				{
					long clientCouponId = Convert.ToInt64(element.GetAttributeValue("client-coupon-id"));
					long generationTimestamp = Convert.ToInt64(element.GetAttributeValue("generation-timestamp"));
					int serverId = Convert.ToInt32(element.GetAttributeValue("server-id"));
					present.ValidationInfo = new ValidationInformation(clientCouponId, generationTimestamp, serverId);
				}
				catch
				{
				}
			}
			XElement couponPrice = element.GetElement("coupon-price");
			present.SetPriceInPoints(Convert.ToInt32(couponPrice.GetAttributeValue("value")));
			// A missing visible attribute counts as visible.
			present.PriceVisible = couponPrice.Attribute("visible") == null || Convert.ToBoolean(couponPrice.GetAttributeValue("visible"));
			present.ShowTimerOnValidationScreen = element.Contains("show-timer-on-validation-screen");
			present.CustomTextPrice = (element.Contains("custom-text-price") ? element.GetCData("custom-text-price") : "");
			// Code and QR string come from the same digital-validation-code element; when it is
			// absent both are "", and Validate then generates its own QR string.
			present.DigitalValidationCode = (element.Contains("digital-validation-code") ? element.GetAttributeValueTag("digital-validation-code") : "");
			present.DigitalValidationQrCodeString = (element.Contains("digital-validation-code") ? element.GetElement("digital-validation-code")
				.GetAttributeValue("qrcode-string") : "");
			present.BalanceId = ((element.Attribute("balance-id") != null) ? Convert.ToInt32(element.GetAttributeValue("balance-id")) : (-1));
			// A missing tag counts as true, so by default Validate decrements the balance and may
			// hide the card.
			present.MoveToHiddenAfterUse = (!element.Contains("move-to-hidden-after-use") || Convert.ToBoolean(element.GetAttributeValueTag("move-to-hidden-after-use")));
			if (element.Contains("actual-period"))
			{
				XElement actualPeriod = element.GetElement("actual-period");
				// A type of "interval" maps to 0 and any other value, including a missing one,
				// maps to 1; for 0 the begin and end timestamps come from the interval child.
				int periodType = (!(actualPeriod.GetAttributeValue("type") == "interval")) ? 1 : 0;
				if (periodType == 0)
				{
					long beginTimestamp = Convert.ToInt64(actualPeriod.GetElement("interval").GetAttributeValue("begin-timestamp"));
					long endTimestamp = Convert.ToInt64(actualPeriod.GetElement("interval").GetAttributeValue("end-timestamp"));
					present.ActualPeriod = new PeriodInterval(beginTimestamp, endTimestamp);
				}
				else
				{
					foreach (XElement item in actualPeriod.GetElementsList("days-of-week", "day-of-week"))
					{
					}
				}
			}
			// IsUseConditions is set even when neither known child exists; unable-custom-reason
			// takes precedence, so enable-interval is read only when no custom reason is given.
			if (element.Contains("use-conditions"))
			{
				present.IsUseConditions = true;
				XElement useConditions = element.GetElement("use-conditions");
				if (useConditions.Contains("unable-custom-reason"))
				{
					present.PresentUseConditionUnableCustomReason = useConditions.GetCData("unable-custom-reason");
				}
				else if (useConditions.Contains("enable-interval"))
				{
					present.PresentUseConditionEnableIntervalBeginTimestamp = Convert.ToInt64(useConditions.GetElement("enable-interval").GetAttributeValue("begin-timestamp"));
					present.PresentUseConditionEnableIntervalEndTimestamp = Convert.ToInt64(useConditions.GetElement("enable-interval").GetAttributeValue("end-timestamp"));
				}
			}
			if (element.Contains("availability"))
			{
				present.IsExtendedAvailabilityEnabled = true;
				XElement availability = element.GetElement("availability");
				// IN_STORE is searched among all descendants, while the digital channels are
				// matched only as direct channel children of each sub-element.
				if (availability.Descendants("channel").Any((XElement c) => c.Value == "IN_STORE"))
				{
					present.CouponAvailabilityTypes.Add(CouponAvailabilityType.InStore);
				}
				if (CheckForDigitalOrdering(availability.GetElement("pickup")))
				{
					present.CouponAvailabilityTypes.Add(CouponAvailabilityType.PickUp);
				}
				// Element returns null when the child is absent, and CheckForDigitalOrdering
				// treats null as false.
				if (CheckForDigitalOrdering(availability.Element("delivery")))
				{
					present.CouponAvailabilityTypes.Add(CouponAvailabilityType.Delivery);
				}
				if (CheckForDigitalOrdering(availability.Element("eat-in")))
				{
					present.CouponAvailabilityTypes.Add(CouponAvailabilityType.EatIn);
				}
				if (CheckForDigitalOrdering(availability.Element("catering")))
				{
					present.CouponAvailabilityTypes.Add(CouponAvailabilityType.Catering);
				}
			}
			if (element.Contains("digital-ordering-linked-items"))
			{
				foreach (XElement linkedItem in element.GetElementsList("digital-ordering-linked-items", "item"))
				{
					if (linkedItem.Attribute("id") != null)
					{
						Convert.ToInt32(linkedItem.GetAttributeValue("id"));
					}
					string uuid = linkedItem.GetAttributeValue("uuid");
					// Stays All when ordering-type is missing or holds an unrecognised value.
					OrderingTypes type = OrderingTypes.All;
					if (linkedItem.Attribute("ordering-type") != null)
					{
						switch (linkedItem.GetAttributeValue("ordering-type"))
						{
						case "only-loyalty":
							type = OrderingTypes.OnlyLoyalty;
							break;
						case "only-digital-ordering":
							type = OrderingTypes.OnlyDigitalOrdering;
							break;
						case "all":
							type = OrderingTypes.All;
							break;
						}
					}
					present.DigitalOrderingLinkedItems.Add(new DigitalOrderingLinkedItem(uuid, type));
				}
			}
			if (element.Contains("digital-ordering-linked-discount"))
			{
				string discountIdValue = element.GetElement("digital-ordering-linked-discount").GetAttributeValue("id");
				int discountId;
				// A missing or non-numeric id gives 0, which IsAvailableInStore treats as no
				// linked discount.
				present.DigitalOrderingLinkedDiscountId = (int.TryParse(discountIdValue, out discountId) ? discountId : 0);
				present.IsDoLinkedDiscountExists = true;
			}
			if (element.Contains("coupon-settings"))
			{
				XElement couponSettings = element.GetElement("coupon-settings");
				if (couponSettings.Contains("min-do-order-amount"))
				{
					XElement minOrderAmount = couponSettings.GetElement("min-do-order-amount");
					try
					{
						// Convert.ToDecimal parses with the current culture; a failure is logged
						// and the amount falls back to zero.
						present.MinDoOrderAmount = Convert.ToDecimal(minOrderAmount.Value);
					}
					catch (Exception ex)
					{
						LpLogger.LOG_E("Failed to parse min-do-order-amount value.", ex);
						present.MinDoOrderAmount = decimal.Zero;
					}
				}
				if (couponSettings.Contains("combinable"))
				{
					// TryParse writes straight into the field and leaves it false when the text is
					// not a boolean.
					bool.TryParse(couponSettings.GetElement("combinable").Value, out present.IsCombinable);
				}
			}
			else
			{
				// Without coupon-settings there is no minimum order amount.
				present.MinDoOrderAmount = decimal.Zero;
			}
			if (element.Contains("required-items"))
			{
				present.ParseCampaighItems(element);
			}
			if (element.Contains("required-tiers"))
			{
				IEnumerable<XElement> grades = element.GetElement("required-tiers").Elements("grade");
				// int.Parse throws on any grade that is not a whole number, which aborts Create.
				present.RequiredTierGrades = (from e in grades
					select int.Parse(e.Value)).ToList();
			}
			return present;
		}

		/// <summary>
		/// Called only when required-items exists; its is-required-all-items attribute must be
		/// present, or reading Value throws.
		/// </summary>
		private void ParseCampaighItems(XElement element)
		{
			XElement requiredItems = element.GetElement("required-items");
			IEnumerable<XElement> items = element.GetElementsList("coupon", "required-items");
			IEnumerable<XElement> failedTexts = element.GetElementsList("coupon", "required-items");
			if (requiredItems != null)
			{
				IsAllItemsRequired = Convert.ToBoolean(requiredItems.Attribute("is-required-all-items").Value);
				items = requiredItems.GetElementsList("required-items", "item");
				failedTexts = requiredItems.GetElementsList("failed-texts", "text");
			}
			// Items with a missing or empty id are skipped; duplicate ids are kept.
			foreach (XElement item in items)
			{
				string value = item.Attribute("id")?.Value;
				if (!string.IsNullOrEmpty(value))
				{
					RequiredItems.Add(value);
				}
			}
			foreach (XElement failedText in failedTexts)
			{
				// Convert.ToInt32 returns 0 for a null string, so a text without lang-id is
				// dropped by the check below.
				int langId = Convert.ToInt32(failedText.Attribute("lang-id")?.Value);
				if (langId != 0)
				{
					string text = failedText.Attribute("text")?.Value;
					ErrorMessages[langId] = text;
				}
			}
		}

		/// <summary>
		/// Uses the same parsing as Create but assigns only after all three values parse, so a
		/// failure keeps the previous ValidationInfo.
		/// </summary>
		public void ApplyFromToInformation(XElement element)
		{
			if (element.Attribute("client-coupon-id") != null)
			{
				try
				{
					long clientCouponId = Convert.ToInt64(element.GetAttributeValue("client-coupon-id"));
					long generationTimestamp = Convert.ToInt64(element.GetAttributeValue("generation-timestamp"));
					int serverId = Convert.ToInt32(element.GetAttributeValue("server-id"));
					ValidationInformation validationInfo = new ValidationInformation(clientCouponId, generationTimestamp, serverId);
					ValidationInfo = validationInfo;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// True when any linked item is usable in digital ordering; an empty list gives false.
		/// </summary>
		public bool IsDoLinkedPresent()
		{
			if (DigitalOrderingLinkedItems != null)
			{
				return DigitalOrderingLinkedItems.Any((DigitalOrderingLinkedItem arg) => arg.Type == OrderingTypes.All || arg.Type == OrderingTypes.OnlyDigitalOrdering);
			}
			return false;
		}

		/// <summary>
		/// Checks run in order: no bonus card means false; with extended availability only the
		/// InStore flag counts; a linked discount that is found decides by its ordering type;
		/// otherwise no linked items, or any All or OnlyLoyalty item, means true. For example,
		/// items that are all OnlyDigitalOrdering give false, and a linked id with no matching
		/// discount falls through to the item checks.
		/// </summary>
		public bool IsAvailableInStore()
		{
			if (LoyaltyModule.Instance.BonusCard == null)
			{
				return false;
			}
			if (IsExtendedAvailabilityEnabled)
			{
				return CouponAvailabilityTypes.Contains(CouponAvailabilityType.InStore);
			}
			if (DigitalOrderingLinkedDiscountId > 0)
			{
				Discount discount = LoyaltyModule.Instance.Discounts.FirstOrDefault((Discount item) => item.Id == DigitalOrderingLinkedDiscountId);
				if (discount != null)
				{
					OrderingTypes? orderingTypes = discount.OrderingTypes;
					OrderingTypes valueOrDefault = OrderingTypes.All;
					// A null OrderingTypes on the discount equals neither value, so it yields
					// false.
					if (!(orderingTypes.GetValueOrDefault() == valueOrDefault & orderingTypes.HasValue))
					{
						orderingTypes = discount.OrderingTypes;
						valueOrDefault = OrderingTypes.OnlyLoyalty;
						return orderingTypes.GetValueOrDefault() == valueOrDefault & orderingTypes.HasValue;
					}
					return true;
				}
			}
			if (DigitalOrderingLinkedItems == null)
			{
				return true;
			}
			if (DigitalOrderingLinkedItems.Count <= 0)
			{
				return true;
			}
			if (DigitalOrderingLinkedItems.Any((DigitalOrderingLinkedItem arg) => arg.Type == OrderingTypes.All || arg.Type == OrderingTypes.OnlyLoyalty))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns null for a BalanceId of 0 or below, or when no balance in the model has that id.
		/// </summary>
		public Balance GetConnectedBalance()
		{
			if (BalanceId <= 0)
			{
				return null;
			}
			return LoyaltyModule.Instance.Model.Balances.FirstOrDefault((Balance balance) => balance.Id == BalanceId);
		}

		/// <summary>
		/// int.MinValue marks "no connected balance"; without a balance the setter does nothing.
		/// </summary>
		public int AvailableCount
		{
			get
			{
				Balance connectedBalance = GetConnectedBalance();
				if (connectedBalance == null)
				{
					return int.MinValue;
				}
				return connectedBalance.Value;
			}
			set
			{
				Balance connectedBalance = GetConnectedBalance();
				if (connectedBalance != null)
				{
					connectedBalance.Value = value;
				}
			}
		}

		/// <summary>
		/// Applies the same visibility checks as GetPriceInPointsTextToShow. A linked discount that
		/// does not apply to the whole order hides the price, and custom price text replaces the
		/// numeric price. The lookup runs even when the linked id is 0.
		/// </summary>
		public bool ShouldPriceBeVisible()
		{
			if (!PriceVisible || Engine.Instance.IsFeatureActive("hide_points_everywhere"))
			{
				return false;
			}
			Discount linkedDiscount = LoyaltyModule.Instance.Discounts.FirstOrDefault((Discount discount) => discount.Id == DigitalOrderingLinkedDiscountId);
			if (linkedDiscount != null && !linkedDiscount.ToWholeOrder)
			{
				return false;
			}
			return string.IsNullOrEmpty(CustomTextPrice);
		}

		/// <summary>
		/// For example, a price of 0 when the partner does not require paying for presents returns
		/// I18N.FREE with the coin shown, while non-empty custom text is returned without a coin.
		/// </summary>
		public string GetPriceInPointsTextToShow(out bool needToShowCoin)
		{
			if (!PriceVisible || Engine.Instance.IsFeatureActive("hide_points_everywhere"))
			{
				needToShowCoin = false;
				return string.Empty;
			}
			Discount linkedDiscount = LoyaltyModule.Instance.Discounts.FirstOrDefault((Discount discount) =>
				discount.Id == DigitalOrderingLinkedDiscountId);
			if (linkedDiscount != null && !linkedDiscount.ToWholeOrder)
			{
				needToShowCoin = false;
				return string.Empty;
			}
			if (string.IsNullOrEmpty(CustomTextPrice))
			{
				needToShowCoin = true;
				int priceInPoints = GetPriceInPoints();
				if (Partner.Utils.ModuleExtensions.IsNeedToPayForPresents(PartnerModule.Instance))
				{
					return GetPriceInPointsString();
				}
				if (priceInPoints != 0)
				{
					return GetPriceInPointsString();
				}
				return I18N.FREE;
			}
			needToShowCoin = false;
			return CustomTextPrice;
		}

		public bool IsPresentWithBalance()
		{
			return AvailableCount != int.MinValue;
		}

		/// <summary>
		/// A non-empty code becomes "0" rather than empty, so WriteInRequest still sends
		/// digital-validation-code with that value.
		/// </summary>
		public void DropValidationInfo()
		{
			ValidationInfo = null;
			if (!string.IsNullOrEmpty(DigitalValidationCode))
			{
				DigitalValidationCode = "0";
			}
		}

		/// <summary>
		/// Returns null when there is no ValidationInfo or too few points, and string.Empty when QR
		/// generation yields nothing. Otherwise it returns the QR text, which is "" when a digital
		/// code exists without a QR string. Pending entry, point deduction, hiding, save and sync
		/// follow in that order.
		/// </summary>
		public string Validate()
		{
			LpLogger.LOG_D("Trying to validate" + ToString());
			if (ValidationInfo == null)
			{
				LpLogger.LOG_E("validation information for Present " + Id + " is null");
				return null;
			}
			if (LoyaltyModule.Instance.GetPointsAmount() < GetPriceInPoints())
			{
				LpLogger.LOG_I("Not enough points to validate present (2). Points: " + LoyaltyModule.Instance.GetPointsAmount() + ", PresentPrice: " + GetPriceInPoints());
				return null;
			}
			string text = "";
			if (string.IsNullOrEmpty(DigitalValidationCode))
			{
				// The xpient_short_qrcode_prefix flag selects the V7 generator; otherwise V4 is
				// used.
				text = ((!Engine.Instance.IsFeatureActive("xpient_short_qrcode_prefix")) ? QRCodeGeneratorV4.GeneratePresentCardQrcodeString(Id, ValidationInfo) : QRCodeGeneratorV7.GeneratePresentCardQrcodeString(Id, ValidationInfo));
				if (string.IsNullOrEmpty(text))
				{
					return string.Empty;
				}
			}
			else if (!string.IsNullOrWhiteSpace(DigitalValidationQrCodeString))
			{
				text = DigitalValidationQrCodeString;
			}
			// The pending entry is stamped with server UTC milliseconds and added before points
			// are deducted and the model is saved.
			Pending pending = Pending.CreatePresentPending(Id, ValidationInfo, LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow), text);
			LoyaltyModule.Instance.Model.Pendings.Add(pending);
			if (!Engine.Instance.IsFeatureActive("validate-present-without-removing-points"))
			{
				LoyaltyModule.Instance.SetPointsAmount(LoyaltyModule.Instance.GetPointsAmount() - GetPriceInPoints(), true);
			}
			if (MoveToHiddenAfterUse)
			{
				// With a balance of 3 this leaves 2 and the card stays visible; with 1 it becomes
				// 0 and the card is hidden. Without a balance the setter ignores the write and the
				// re-read int.MinValue is <= 0, so the card is hidden.
				AvailableCount--;
				if (AvailableCount <= 0)
				{
					State = States.Hidden;
				}
				ContentModule.Instance.OnChangeState(this);
				DropValidationInfo();
			}
			LoyaltyModule.Instance.Save();
			LpLogger.LOG_I("Validate Present " + Id + " with pending: " + pending);
			CardExtension.AddSpecialLogAboutValidation(this);
			LpLogger.LOG_I("Initiatin sync because of: Present.Validate()");
			// When section skipping is allowed, a narrower sync without the social card and
			// shopping list runs; otherwise a full blocking sync runs.
			SyncType syncType = AllowSkipSyncSections ? (SyncType.SYNC_WITHOUT_SOCIAL_CARD | SyncType.SYNC_WITHOUT_SHOPPING_LIST) : SyncType.SYNC_ALL_WITH_BLOCKING;
			Engine.Instance.Sync(syncType);
			return text;
		}

		public bool NeedToShowUnableUseCustomReason()
		{
			return !string.IsNullOrWhiteSpace(PresentUseConditionUnableCustomReason);
		}

		/// <summary>
		/// True only while a positive begin timestamp still lies in the future by server time.
		/// </summary>
		public bool NeedToShowEnableIntervalForUsing()
		{
			return PresentUseConditionEnableIntervalBeginTimestamp > 0 && LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) < PresentUseConditionEnableIntervalBeginTimestamp;
		}

		public bool IsPresentExpired()
		{
			return ExpirationTimestamp > 0 && ExpirationTimestamp < LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);
		}

		/// <summary>
		/// True once a positive interval end timestamp has passed by server time.
		/// </summary>
		public bool IsExpiredForBbcPresent()
		{
			return PresentUseConditionEnableIntervalEndTimestamp > 0 && PresentUseConditionEnableIntervalEndTimestamp < LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);
		}

		/// <summary>
		/// ValidationInfo attributes are written only while it is set, so after DropValidationInfo
		/// they are left out.
		/// </summary>
		public override void WriteInRequest(XmlWriter writer)
		{
			writer.WriteStartElement("coupon");
			writer.WriteAttributeString("type", GetCardTypeString());
			writer.WriteAttributeString("card-id", Id.ToString());
			writer.WriteAttributeString("version", Version.ToString());
			writer.WriteAttributeString("section-id", SectionId.ToString());
			writer.WriteAttributeString("was-opened", WasOpened ? "true" : "false");
			if (!string.IsNullOrEmpty(DigitalValidationCode))
			{
				writer.WriteAttributeString("digital-validation-code", DigitalValidationCode);
			}
			if (ValidationInfo != null)
			{
				writer.WriteAttributeString("client-coupon-id", ValidationInfo.ClientCouponId.ToString());
				writer.WriteAttributeString("server-id", ValidationInfo.ServerId.ToString());
				writer.WriteAttributeString("generation-timestamp", ValidationInfo.GenerationTimestamp.ToString());
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// The start present is blocked while the model forbids using it; otherwise the card needs
		/// ValidationInfo, no pending enable interval and no custom unable reason.
		/// </summary>
		public bool CanUseNow()
		{
			if (LoyaltyModule.Instance.Model.StartPresentId == Id && !LoyaltyModule.Instance.Model.CanUseStartPresentNow)
			{
				return false;
			}
			if (ValidationInfo == null)
			{
				return false;
			}
			if (NeedToShowEnableIntervalForUsing())
			{
				return false;
			}
			if (NeedToShowUnableUseCustomReason())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The word form follows the last digit: 21 days gives 21 % 10 = 1 and TEXT_1DAY, 12 gives
		/// TEXT_2DAYS, 15 gives TEXT_5DAYS. With any full day the text ends there; otherwise 3 h 20
		/// min gives "3" + HOUR2 + " 20" + MINUTES1.
		/// </summary>
		public string GetIntervalForUsingValue()
		{
			TimeSpan timeSpan = TimeSpan.FromMilliseconds(PresentUseConditionEnableIntervalBeginTimestamp - LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow));
			int days = timeSpan.Days;
			int hours = timeSpan.Hours;
			int minutes = timeSpan.Minutes;
			string text = "";
			if (days > 0)
			{
				text = text + days + " ";
				if (days % 10 == 1)
				{
					text += I18N.TEXT_1DAY;
				}
				else if (days % 10 > 1 && days % 10 < 5)
				{
					text += I18N.TEXT_2DAYS;
				}
				else
				{
					text += I18N.TEXT_5DAYS;
				}
				return text;
			}
			if (hours > 0)
			{
				text += hours;
				if (hours % 10 == 1)
				{
					text += I18N.HOUR1;
				}
				else if (hours % 10 > 1 && hours % 10 < 5)
				{
					text += I18N.HOUR2;
				}
				else
				{
					text += I18N.HOUR5;
				}
				text += " ";
			}
			text += minutes;
			text += I18N.MINUTES1;
			return text;
		}

		public override string GetCardTypeString()
		{
			return "present";
		}

		public override void OnClicked()
		{
			LoyaltyModule.Instance.Controller.OnClickedAsync(this);
		}

		/// <summary>
		/// When both timestamps are positive, the use-condition interval end replaces the
		/// expiration. Five minutes are subtracted as a margin, and day counts are rounded by
		/// adding half a day. For example, 30 h 5 min left gives 30 h, plus 12 h makes 42 h, shown
		/// as 1 day; 36 h 5 min left gives 48 h, shown as 2 days.
		/// </summary>
		public string GetPresentAvailableTimeLeftText()
		{
			long endTimestamp = 0L;
			if (ExpirationTimestamp > 0)
			{
				endTimestamp = ExpirationTimestamp;
			}
			if (PresentUseConditionEnableIntervalEndTimestamp > 0)
			{
				endTimestamp = PresentUseConditionEnableIntervalEndTimestamp;
			}
			if (endTimestamp <= 0)
			{
				return string.Empty;
			}
			int halfDayMillis = 43200000;
			int fiveMinutesMillis = 300000;
			long nowMillis = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);
			long millisLeft = endTimestamp - nowMillis - fiveMinutesMillis;
			TimeSpan timeLeft = new TimeSpan(millisLeft * TimeSpan.TicksPerMillisecond);
			TimeSpan roundedTimeLeft = new TimeSpan((millisLeft + halfDayMillis) * TimeSpan.TicksPerMillisecond);
			// Within the last five minutes the text always reads 1 minute.
			if (endTimestamp - nowMillis <= fiveMinutesMillis)
			{
				return $"{I18N.USE_PRESENT_LEFT_TIME_MAINTEXT} 1 {I18N.USE_PRESENT_LEFT_TIME_MINUTESTEXT}";
			}
			if (timeLeft.TotalHours < 1.0)
			{
				return $"{I18N.USE_PRESENT_LEFT_TIME_MAINTEXT} {timeLeft.Minutes} {I18N.USE_PRESENT_LEFT_TIME_MINUTESTEXT}";
			}
			// Under 24 hours the hour count is truncated: 5 h 50 min after the margin shows 5.
			if (timeLeft.TotalHours < 24.0)
			{
				return $"{I18N.USE_PRESENT_LEFT_TIME_MAINTEXT} {timeLeft.Hours} {I18N.USE_PRESENT_LEFT_TIME_HOURSTEXT}";
			}
			if (roundedTimeLeft.Days == 1)
			{
				return $"{I18N.USE_PRESENT_LEFT_TIME_MAINTEXT} {roundedTimeLeft.Days} {I18N.USE_PRESENT_LEFT_TIME_DAYTEXT}";
			}
			return $"{I18N.USE_PRESENT_LEFT_TIME_MAINTEXT} {roundedTimeLeft.Days} {I18N.USE_PRESENT_LEFT_TIME_DAYSTEXT}";
		}

		/// <summary>
		/// Only direct channel children of the given element are checked; a null element yields
		/// false.
		/// </summary>
		private static bool CheckForDigitalOrdering(XElement processElement)
		{
			if (processElement == null)
			{
				return false;
			}
			return processElement.Elements("channel").Any((XElement c) => c.Value == "DIGITAL_ORDERING");
		}
	}
}
