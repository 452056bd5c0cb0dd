/*
 * Reads partner-module feature flags and values from the module's SpecificSettings list by setting
 * name, and derives order-confirmation texts from a paid order. The PartnerModule lookups use the
 * first setting whose Name matches and parse its Value, falling back to a fixed default when the
 * module, its settings list, the matching entry or its Value is null. The overloads on a settings
 * sequence test only whether a named entry exists. The DOPaidOrder helpers combine the order's
 * custom text, its PosId and the current user's name to pick what the success screen shows.
 */
using System.Linq;
using SyveTor.DigitalOrdering.Model;
using SyveTor.Messages;
using SyveTor.Partner;
using SyveTor.Core.Modules;
using SyveTor.User;

namespace SyveTor.DigitalOrdering.Utils
{
	public static class ModuleExtensions
	{
		/// <summary>
		/// Missing setting yields true here, so the flag is on unless the value explicitly says
		/// "false".
		/// </summary>
		public static bool IsNeedToShowAllOfOutletsOnMap(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.SHOW_ALL_OUTLETS_ON_MAP)?.Value;

			// bool.Parse accepts only "true" or "false" in any letter case, with surrounding
			// whitespace allowed; any other stored value throws FormatException rather than
			// falling back to the default. The same holds for every bool.Parse lookup below.
			return bool.Parse(settingsValue ?? "true");
		}

		public static bool IsNeedToUseNewCalculateModifiersFlow(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.NEW_CALCULATION_MODIFIERS_FLOW)?.Value;

			return bool.Parse(settingsValue ?? "true");
		}

		public static bool IsNeedToReturnOldFlowForDoCouponClick(this PartnerModule partnerModule)
		{
			var settingsValue =	partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.RETURN_OLD_FLOW_FOR_DO_COUPON_CLICK)?.Value;

			// Unlike the bool.Parse lookups, this never throws: a missing, null or unrecognised
			// value gives false, and only "true" in any letter case gives true.
			return string.Equals(settingsValue, "true", System.StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsNeedToLoadMenuWhenAppStarted(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.LOAD_MENU_IN_BACKGROUND_WHEN_APP_STARTED)?.Value;

			return bool.Parse(settingsValue ?? "true");
		}

		public static bool IsHideDeliveryTime(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.HIDE_DELIVERY_TIME)?.Value;

			// Defaults to false, so delivery time stays visible unless the setting is present with
			// a true value.
			return bool.Parse(settingsValue ?? "false");
		}

		public static bool IsGetAsapTimeFromServer(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.GET_ASAPTIME_FROM_SERVER)?.Value;

			return bool.Parse(settingsValue ?? "true");
		}

		/// <summary>
		/// The setting's Value is ignored; an entry with this name counts as enabled even if its
		/// Value is "false", and a null sequence gives false.
		/// </summary>
		public static bool IsHideTimeAsap(this System.Collections.Generic.IEnumerable<Partner.Model.SpecificSetting> specificSettings)
		{
			var setting = specificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.HIDE_TIME_FOR_ASAP);

			return setting != null;
		}

		public static bool IsComboRedesignAvailable(this System.Collections.Generic.IEnumerable<Partner.Model.SpecificSetting> specificSettings)
		{
			var setting = specificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.COMBO_REDESIGN_AVAILABLE);

			return setting != null;
		}

		public static bool IsFeatureDeleteBankCards(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.DELETE_BANK_CARDS)?.Value;

			return bool.Parse(settingsValue ?? "false");
		}

		public static bool ShouldShowNotWorkingProcess(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.SHOW_NOT_WORKING_DO_PROCESS)?.Value;

			return bool.Parse(settingsValue ?? "false");
		}

		public static bool IsHideApartmentField(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.HIDE_APARTMENT_FIELD)?.Value;

			return bool.Parse(settingsValue ?? "false");
		}

		public static bool IsAllPaymentTypesAvailable(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
				x.Name == SpecificSettingsConstants.ALL_PAYMENT_TYPES_FOR_QR_ORDERING)?.Value;

			return bool.Parse(settingsValue ?? "true");
		}

		/// <summary>
		/// Returns an empty string rather than null when the module, settings list, entry or value
		/// is missing.
		/// </summary>
		public static string GetCustomMessageShowOnCheckout(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
									x.Name == SpecificSettingsConstants.CUSTOM_CHECKOUT_MESSAGE)?.Value ?? string.Empty;

			return settingsValue;
		}

		public static int GetSpecialTaxValue(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
					x.Name == SpecificSettingsConstants.SHOW_VAT_TAX)?.Value ?? string.Empty;

			int intValue = 0;
			// A missing or empty value returns 0 before parsing is attempted.
			if (string.IsNullOrEmpty(settingsValue))
			{
				return 0;
			}

			// If the value is not a valid integer, for example "12%", TryParse leaves intValue at
			// 0, so 0 is returned without an error.
			int.TryParse(settingsValue, out intValue);
			return intValue;
		}

		public static bool PartnerHasWebDo(this PartnerModule partnerModule)
		{
			var settingsValue = partnerModule?.SpecificSettings?.FirstOrDefault(x =>
					 x.Name == SpecificSettingsConstants.PARTNER_HAS_WEB_DO)?.Value;


			return bool.Parse(settingsValue ?? "false");
		}

		public static bool ShouldHideControlsForSpecialOffers(this System.Collections.Generic.IEnumerable<Partner.Model.SpecificSetting> specificSettings)
		{
			var setting = specificSettings?.FirstOrDefault(x =>
			   x.Name == SpecificSettingsConstants.DONT_SHOW_CONTROLS_FOR_SPECIAL_OFFER);

			return setting != null;
		}

		/// <summary>
		/// Both conditions are needed: the order must carry non-blank custom text and the current
		/// user must have a non-null name.
		/// </summary>
		public static bool NeedToShowNameInsteadOfOrderNumber(this DOPaidOrder order)
		{
			return !string.IsNullOrWhiteSpace(order.CustomTextToShowInsteadOfPosId) && UserModule.Instance.Name != null;
		}

		public static string GetSuccessMessage(this DOPaidOrder order)
		{
			// Custom text takes priority over any PosId-based message; if it is blank the order
			// number decides the text.
			if (order.NeedToShowNameInsteadOfOrderNumber())
			{
				return order.CustomTextToShowInsteadOfPosId;
			}

			if (string.IsNullOrWhiteSpace(order.PosId))
			{
				return Texts.I18N.DO_STATUS_OK_NO_NUMBER;
			}

			// With a PosId present, orders whose type reports TSR elements get the table-service
			// text, the rest get the say-your-number-to-cashier text.
			return order.Type.IsNeedToShowTsrElements()
				? Texts.I18N.TABLE_SERVICE_WE_GOT_YOUR_ORDER
				: Texts.I18N.DO_STATUS_SAY_YOUR_ORDER_NUMBER_TO_CASHIER;
		}

		public static string GetTextToShowInsteadOrderNumber(this DOPaidOrder order)
		{
			// When custom text is present the user's name is shown, not the custom text itself; a
			// null name falls back to the formatted order number, the same result as for blank
			// custom text.
			return string.IsNullOrWhiteSpace(order.CustomTextToShowInsteadOfPosId)
				? order.GetFormattedNumber()
				: UserModule.Instance.Name ?? order.GetFormattedNumber();
		}
	}
}
