/*
 * Runs the loyalty screens. It reacts to taps on presents, pay-with-points cards, discount cards
 * and bonus cards, and checks guards such as internet for online validations, remaining validation
 * codes, offline-too-long state and the points balance. It then asks the card for a QR string, may
 * swap that string for a short digital code fetched through the module, and tells the frontend
 * which validation screen to show. Failed guards end in an OK message or popup, not an exception,
 * and validation methods return null when nothing is shown. Sum entry runs through the sum input
 * screen back into OnClickedNextButtonOnSumInputScreen, which picks the check by card type.
 * Closing a validation screen goes through confirmations that may sync with _syncType and then
 * navigate, and OnValidationScreenClosed clears the digital code cached on the card.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Content.Actions;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Loyalty.Model;
using SyveTor.Loyalty.Utils;
using SyveTor.Messages;
using SyveTor.Messages.ChooserMessages;
using SyveTor.Messages.Model;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Texts;

namespace SyveTor.Loyalty
{
	[Analytics]
	public class LoyaltyController : BaseModuleController<LoyaltyModule, LoyaltyModel, ILoyaltyFrontend>
	{
		/// <summary>
		/// QR strings of up to and including 49 characters are used as they are; only longer ones
		/// are replaced by a short digital code in GetShortQrCodeSourceValueIfNeeded. The field is
		/// public static and not readonly, so any code can change the threshold at runtime.
		/// </summary>
		public static int MaxCodeLengthForRkeeper = 49;

		/// <summary>
		/// Read from partner settings on every access, so a settings change applies to the next
		/// sync without rebuilding the controller.
		/// </summary>
		private bool AllowSkipSyncSections
		{
			get { return PartnerModule.Instance.SpecificSettings.AllowSkipSyncTag(); }
		}

		/// <summary>
		/// Sync scope used by the close-screen paths: when skipping is allowed, only the cooking
		/// scheme, page flow and home config sections are combined as flags; otherwise the whole
		/// app model is synced.
		/// </summary>
		private SyncType _syncType
		{
			get
			{
				return AllowSkipSyncSections
					? SyncType.CookingScheme | SyncType.PageFlow | SyncType.HomeConfig
					: SyncType.AppModel;
			}
		}

		public LoyaltyController(ILoyaltyFrontend frontend) : base(frontend)
		{
		}

		/// <summary>
		/// Вызывается во время клика на позицию который не является карточкой на экране
		/// </summary>
		public void OnClickedAsync(Present present)
		{
			// The analytics event and the present screen come first; the offline check only adds a
			// popup over the screen already shown and does not block it.
			LpAnalytics.ViewItemAction(present.PreviewText);
			Frontend.ShowPresentScreen(present);
			if (Module.IsOfflineTooLong())
			{
				ShowPopup(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
			}
		}

		/// <summary>
		/// Validates a present without multicode. It checks in order for missing validation info
		/// (also logged), offline too long and zero available count; each failure shows an OK
		/// message and returns null, so callers must read null as "show no validation screen".
		/// </summary>
		public Validation Validate(Present present)
		{
			var validationInfo = present.ValidationInfo;
			var digitalValidationCode = present.DigitalValidationCode;

			if (validationInfo == null)
			{
				LpLogger.LOG_E("validation information for Present " + present.Id + " is null");
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return null;
			}
			if (Module.IsOfflineTooLong())
			{
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return null;
			}
			if (present.AvailableCount == 0)
			{
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return null;
			}

			// present.Validate() is reached only after every guard has passed. A null or empty
			// digital code gives a plain QrCode type, and any other value gives QrCodeWithDigits.
			string qrString = present.Validate();
			var qrStringType = string.IsNullOrEmpty(digitalValidationCode) ? QrCodeType.QrCode : QrCodeType.QrCodeWithDigits;
			// The hint popup appears only for presents without a digital code, that is, when the
			// screen shows a bare QR.
			if (string.IsNullOrEmpty(present.DigitalValidationCode))
			{
				ShowPopup(I18N.PRESENT_VALIDATION_HINT);
			}

			// The timestamp is written only on the success path, after a Validation is sure to be
			// returned.
			Model.LastPresentValidation = LpDateTime.Now;
			return new Validation(present, qrString, I18N.PRESENT_VALIDATION_SCREEN_DIGITAL_VALIDATION_CODE,
				qrStringType, digitalValidationCode);
		}

		/// <summary>
		/// Validates a pay-with-points card for a chosen amount. The card must have last validation
		/// info, and with the "multicode" feature the model's bonus card must have it too. An empty
		/// code from the card shows the unavailable message.
		/// </summary>
		public async Task Validate(PayWithPointsCard payWithPointsCard, PurchaseAmount amount)
		{
			if (payWithPointsCard.GetLastValidationInfo() == null)
			{
				LpLogger.LOG_E("Validation code for PayWithPointsCard is null");
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return;
			}

			if (Engine.Instance.IsFeatureActive("multicode") && Model.BonusCard.GetLastValidationInfo() == null)
			{
				LpLogger.LOG_E("Validation code for BonusCard is null");
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return;
			}

			var validationCode = payWithPointsCard.Validate(amount);
			if (string.IsNullOrEmpty(validationCode))
			{
				CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
				return;
			}

			// The partner currency format string receives the amount as its single argument; the
			// result is the sum text on the validation screen.
			string sumString = string.Format(PartnerModule.Instance.CurrencyFormat, amount);
			validationCode = await Module.Controller.GetShortQrCodeSourceValueIfNeeded(validationCode, payWithPointsCard);
			// Not awaited, so the digital code lookup runs while the validation screen opens; its
			// result reaches the frontend through ShowDigitalLoyaltyCardCode.
			ShowDigitalCodeOnLoyaltyCardScreenIfNeeded(payWithPointsCard, validationCode);
			// A failed short-code lookup returns an empty string after showing its own popup, so
			// no screen is shown in that case.
			if (!string.IsNullOrWhiteSpace(validationCode))
			{
				Frontend.ShowPayWithPointsCardValidationScreen(payWithPointsCard, sumString, validationCode);
			}
		}

		//Списание баллов
		public async Task OnClickedAsync(PayWithPointsCard payWithPointsCard)
		{
			// Guards run in order: internet for online validations, remaining codes, positive
			// points balance, offline too long. The first guard that fails shows its message and
			// stops the flow.
			if (ShowMessageIfInternetRequired())
			{
				return;
			}

			if (!payWithPointsCard.HasValidationCodes())
			{
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return;
			}

			if (Module.GetPointsAmount() <= 0)
			{
				CreateOkMessage(I18N.NO_ANY_POINTS_TO_PAY);
				return;
			}

			if(Module.IsOfflineTooLong())
			{
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return;
			}

			// The keypad decimal point is shown unless the multiplier is exactly 1; for example, a
			// multiplier of 100 gives ShowDot true.
			bool showDot = !(payWithPointsCard.Multiplier == 1);

			var sumEnterText = "";
			// SumEnterText is used as a format template with the formatted currency limit as {0}.
			// A malformed template throws FormatException, which is logged and leaves the
			// description empty instead of aborting the flow.
			try
			{
                var priceInCurrencyLimit = Partner.Utils.Formatter.FormatAmount(payWithPointsCard.PriceInCurrencyLimit);
				sumEnterText = String.Format(payWithPointsCard.SumEnterText, priceInCurrencyLimit);
			}
			catch(FormatException e)
			{
				LpLogger.LOG_E("OnClickedToPayWithPoints ", e);
			}

			// With "no-sum-enter-on-pwp", sum input is skipped and the whole AmountLimit is
			// validated at once; a zero amount is reported as no points.
			if(Engine.Instance.IsFeatureActive("no-sum-enter-on-pwp"))
			{
				var purchaseAmount = new PurchaseAmount(payWithPointsCard.AmountLimit, payWithPointsCard.Multiplier);
				if(purchaseAmount.Amount == 0)
				{
					CreateOkMessage(I18N.NO_ANY_POINTS_TO_PAY);
				}
				else
				{
					await Validate(payWithPointsCard, purchaseAmount);
				}
			}
            else
            {
				// Otherwise the sum input screen collects the amount. Its Next button reaches
				// CheckPayWithPointsCardEnteredSum through OnClickedNextButtonOnSumInputScreen.
				var showCardAction = new ShowCardAction
				{
					Description = sumEnterText,
					Header = I18N.ENTER_SUM,
					ShowDot = showDot,
					Card = payWithPointsCard,
				};
				Frontend.ShowSumInputScreen(showCardAction);
			}
		}

		/// <summary>
		/// Parses the entered text with the card multiplier. Any ArgumentException raised inside
		/// the try is caught below and shown as a wrong-price message without bounds.
		/// </summary>
		public void CheckPayWithPointsCardEnteredSum(string enteredSum, PayWithPointsCard payWithPointsCard)
		{
			try
			{
				var purchaseAmount = new PurchaseAmount(enteredSum, payWithPointsCard.Multiplier);
				// The limit check runs before the range check, so a sum above the available points
				// gets the "not enough points" text, not the range text.
				if (purchaseAmount.Amount > payWithPointsCard.AmountLimit)
				{
					LpLogger.LOG_W("Entered more amount than can pay with points");
					CreateOkMessage(I18N.NOT_ENOUTH_POINTS_TO_PAY);
					return;
				}

				if (purchaseAmount.Amount <= 0 || purchaseAmount.Amount < payWithPointsCard.PurchaseMin || purchaseAmount.Amount > payWithPointsCard.PurchaseMax)
				{
					LpLogger.LOG_W("Entered incorrect amount: " + purchaseAmount);
					// The bounds shown are PurchaseMin and the lower of PurchaseMax and
					// AmountLimit, each converted by IncreaseCurrencyRanc with the multiplier. For
					// example, with PurchaseMax 5000 and AmountLimit 3000, the upper bound comes
					// from 3000.
					var minPoint = PurchaseAmount.IncreaseCurrencyRanc(payWithPointsCard.PurchaseMin, payWithPointsCard.Multiplier);
					var maxPoint = PurchaseAmount.IncreaseCurrencyRanc(Math.Min(payWithPointsCard.PurchaseMax, payWithPointsCard.AmountLimit), payWithPointsCard.Multiplier);
					CreateOkMessage(I18N.WrongPrice(minPoint, maxPoint));
					return;
				}

				var pointsToSpend = payWithPointsCard.PointsToSpend(purchaseAmount.Amount);

				if (purchaseAmount.Amount == 0)
				{
					CreateOkMessage(I18N.NO_ANY_POINTS_TO_PAY);
					return;
				}

				// Validation runs only if the user confirms the message that shows the points to
				// be spent.
				CreateOkCancelMessage(
					String.Format(
						I18N.GetPresent(pointsToSpend, Formatter.FormatAmountPoints(pointsToSpend)), new object[] { }),
					async () => await Validate(payWithPointsCard, purchaseAmount));
			}
			catch (ArgumentException)
			{
				LpLogger.LOG_W("Error parsing amount in pay-with-points: " + enteredSum);
				CreateOkMessage(I18N.WRONG_PRICE_NO_DESCRIPTION);
			}
		}

		//Дисконт
		public async Task OnClickedAsync(DiscountCard discountCard)
		{
			// Discount cards have no sum entry. After the internet and validation-info guards, the
			// card's QR string is used directly, and an empty sum text is passed to the screen.
			if (ShowMessageIfInternetRequired())
			{
				return;
			}
			if (discountCard.GetLastValidationInfo() == null)
			{
				LpLogger.LOG_E("Validation code for DiscountCard is null");
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return;
			}
			var qrString = discountCard.Validate();

			if (string.IsNullOrEmpty(qrString))
			{
				CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
				return;
			}

			qrString = await Module.Controller.GetShortQrCodeSourceValueIfNeeded(qrString, discountCard);
			if (!string.IsNullOrWhiteSpace(qrString))
			{
				Frontend.ShowDiscountCardValidationScreen(discountCard.TextToShowOnValidationScreen, "", qrString);
			}
		}

		/// <summary>
		/// Builds one QR for the bonus card together with a present. The points check is skipped
		/// when "validate-present-without-removing-points" is active. An empty QR from the card
		/// returns null without any message.
		/// </summary>
		private async Task<Validation> MutlicodeValidate(BonusCard bonusCard, Present presentToValidateWithBonusCard)
		{
			if (ShowMessageIfInternetRequired())
			{
				return null;
			}

			LpLogger.LOG_D("Trying to validate (multicode) : " + bonusCard);

			if (presentToValidateWithBonusCard.GetPriceInPoints() > Module.GetPointsAmount() &&
				!Engine.Instance.IsFeatureActive("validate-present-without-removing-points"))
			{
				CreateOkMessage(I18N.NOT_ENOUGH_POINTS_MULTICODE);
				return null;
			}

			if (bonusCard.GetLastValidationInfo() == null)
			{
				LpLogger.LOG_E("Validation code for BonusCard is null");
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
				return null;
			}

			string qrCodeString = bonusCard.MutlicodeValidate(presentToValidateWithBonusCard);

			if (string.IsNullOrEmpty(qrCodeString))
			{
				return null;
			}

			// The module flag chooses both the QR type (online digits or plain) and the hint text
			// (the model's digital-code text or the default hint).
			var needToShowDigitalCode = Module.NeedToShowDigitalCodeForQrOnLoyaltyCardScreen();
			var qrStringType = needToShowDigitalCode ? QrCodeType.QrCodeWithDigitsOnline : QrCodeType.QrCode;
			var qrCodeHintText = needToShowDigitalCode
				? Model.TextToShowWithDigitalCode
				: I18N.PRESENT_VALIDATION_SCREEN_DIGITAL_VALIDATION_CODE;

			qrCodeString = await LoyaltyModule.Instance.Controller.GetShortQrCodeSourceValueIfNeeded(qrCodeString, bonusCard);

			// When the short code is present, the digital code is taken from the bonus card;
			// otherwise the lookup failed and null is returned, so no validation screen is shown.
			if (!string.IsNullOrWhiteSpace(qrCodeString))
			{
				// Awaited so that, when the lookup succeeds, the card's
				// DigitalCodeForCurrentQrCode is already set when the Validation below reads it.
				await ShowDigitalCodeOnLoyaltyCardScreenIfNeeded(bonusCard, qrCodeString);
				return new Validation(presentToValidateWithBonusCard, qrCodeString, qrCodeHintText, qrStringType, bonusCard.DigitalCodeForCurrentQrCode);
			}
			return null;
		}

		//Бонус-карта
		public async Task OnClickedAsync(BonusCard bonusCard)
		{
			// Resetting the URL opener stops a handled state left from an earlier flow from
			// sending this validation to OpenUrl in ShowBonusCardValidationScreen.
			Module.BonusCardUrlOpener.Reset();
			await UseBonusCard(bonusCard);
		}

		/// <summary>
		/// Has three modes when codes remain: multicode validates with no present attached;
		/// "no-sum-enter-on-bc" validates a zero purchase; otherwise the sum input screen opens. A
		/// card with no codes only logs a warning and shows a message.
		/// </summary>
		public async Task UseBonusCard(BonusCard bonusCard)
		{
			if(ShowMessageIfInternetRequired())
			{
				return;
			}
			if(bonusCard.HasValidationCodes())
			{
				if(Feature.IsMulticodeActive())
				{
					if(ShowMessageIfInternetRequired())
					{
						return;
					}

					if(bonusCard.GetLastValidationInfo() == null)
					{
						LpLogger.LOG_E("Validation code for BonusCard is null");
						CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
						return;
					}

					var qr = bonusCard.MutlicodeValidate(null);
					if(string.IsNullOrEmpty(qr))
					{
						return;
					}

					// The sum text is empty because no amount is entered in this mode.
					ShowBonusCardValidationScreen(bonusCard, "", qr);
				}
				else if(Engine.Instance.IsFeatureActive("no-sum-enter-on-bc"))
				{
					if(bonusCard.GetLastValidationInfo() == null)
					{
						LpLogger.LOG_E("Validation code for BonusCard is null");
						CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
						return;
					}
					// A zero amount with multiplier 1, since no sum is entered.
					var purchase = new PurchaseAmount(0, 1);
					var qr = await bonusCard.Validate(purchase);
					// The server time in milliseconds is recorded before the QR is checked, so it
					// is set even when validation returns nothing.
					Model.BonusCardValidationScreenShownTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);

					var sumString = Partner.Utils.Formatter.FormatAmount(purchase.ToString());
					if(string.IsNullOrEmpty(qr))
					{
						CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
					}
					else
					{
						// Inside this branch the flag is active, so the sum text passed is the
						// empty string.
						ShowBonusCardValidationScreen(bonusCard,
							Engine.Instance.IsFeatureActive("no-sum-enter-on-bc") ? "" : sumString, qr);
					}
				}
				else
				{
					var showCardAction = new ShowCardAction
					{
						Card = bonusCard,
						Description = I18N.BONUSCARD_SELECT_PRICE,
						Header = I18N.ENTER_SUM,
						ShowDot = !(bonusCard.Multiplier == 1),
					};
					Frontend.ShowSumInputScreen(showCardAction);
				}
			}
			else
			{
				LpLogger.LOG_W("No validation codes for bonus card");
				CreateOkMessage(I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES);
			}
		}

		/// <summary>
		/// Returns true when a handler or the validation screen took over. It returns false on a
		/// refusal from CanGetPresentNow (whose error text is shown), on an expired subscription
		/// item, or on any exception, which is logged.
		/// </summary>
		public bool OnClickedGetPresentOnPresentScreen(Present present)
		{
			LpLogger.LOG_I("Call OnClickedGetPresentOnPresentScreen");
			try
			{
				string errorText;
				if(!Module.CanGetPresentNow(present, out errorText))
				{
					CreateOkMessage(errorText);
					return false;
				}

				// если подписочный подарок и если он просрочен
				if(present.IsSubscriptionItem && present.IsExpiredForBbcPresent())
				{
					// The OK callback shows a loading indicator, syncs (page flow and cooking
					// scheme, or the whole app model), refreshes the main screen and hides the
					// indicator. The method itself returns false before that sync runs.
					CreateOkMessage(I18N.IS_EXPIRED_SUBSCRIPTION_PRESENTS_MESSAGE, async () =>
					{
						ShowLoadingIndicator(I18N.PLEASE_WAIT);
						var type = AllowSkipSyncSections
							? SyncType.PageFlow | SyncType.CookingScheme
							: SyncType.AppModel;

						await Engine.Instance.SyncAsync(type);
						UpdateMainScreen();
						HideLoadingIndicator();
					});
					return false;
				}

				// An optional module may handle the tap; when it returns true, the default
				// validation screen is skipped.
				var controllerHandler = Engine.Instance.GetModule<ILoyaltyControllerHandler>();
				if(controllerHandler != null && controllerHandler.OnHandleClickGetPresent(present))
				{
					return true;
				}

				var action = new ShowCardAction {Card = present};
				Frontend.ShowPresentValidationScreen(action);
				return true;
			}
			catch(Exception e)
			{
				LpLogger.LOG_E("Cant do backend functions on GetPresentButton", e);
			}
			return false;
		}

		public void OnClickedProceedButtonOnRedeemMessageBoxOnPresentScreen(int presentId)
		{
			// Uses the first present with a matching Id; an unknown id does nothing.
			var present = Module.Presents.FirstOrDefault(p => p.Id == presentId);
			if (present != null)
			{
				OnClickedGetPresentOnPresentScreen(present);
			}
		}

		public void ShowPresentValidationScreen(int presentId)
		{
			LpLogger.LOG_I("Call ShowPresentValidationScreen");

			// Built from the id alone; when the action yields no card, the unavailable message
			// replaces an empty screen.
			var action = new ShowCardAction {Id = presentId};
			if(action.Card == null)
			{
				CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
				return;
			}
			Frontend.ShowPresentValidationScreen(action);
		}

		/// <summary>
		/// Blocks only when "online-validations" is active and the platform reports no internet. A
		/// true result means the caller must stop.
		/// </summary>
		private bool ShowMessageIfInternetRequired()
		{
			if(Engine.Instance.IsFeatureActive("online-validations") && Engine.Instance.Platform.NoInternetConnection)
			{
				CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Offers three buttons. Yes syncs when enabled, navigates (back two screens with
		/// multibrand, else to the main screen) and closes. Cancel only closes. Hint opens the
		/// reappear message and closes this one. The message is registered with MessagesModule
		/// before it is shown.
		/// </summary>
		public void CreateLeavePresentValidationMessage(bool isMultibrandEnabled)
		{
			AccentButtonMessage message = new AccentButtonMessage(null, I18N.CLOSE_QR_CODE_MESSAGE_HEADER);
			message.Buttons.Add(new ButtonMessageItem(I18N.CLOSE_QR_CODE_MESSAGE_YES, ButtonMessageItem.ButtonType.Accent, delegate ()
			{
				if (PartnerModule.Instance.EnabledSyncForGiftsBonusAndCoupons())
				{
					LpLogger.LOG_I("Initiating sync because of: LoyaltyController.CreateLeavePresentValidationMessage()");
					Engine.Instance.Sync(_syncType);
				}

				if (isMultibrandEnabled)
				{
					Frontend.GoBackTwoScreensAfterGotPresentWhenMultibrand();
				}
				else
				{
					LoyaltyModule.Instance.Controller.ShowMainScreen();
				}
				message.OnPositiveAction();
			}));

			message.Buttons.Add(new ButtonMessageItem(I18N.CLOSE_QR_CODE_MESSAGE_CANCEL, ButtonMessageItem.ButtonType.Cancel, delegate ()
			{
				message.OnNegativeAction();
			}));

			message.Buttons.Add(new ButtonMessageItem(I18N.CLOSE_QR_CODE_MESSAGE_HINT, ButtonMessageItem.ButtonType.Hint, delegate ()
			{
				CreateReappearMessage();
				message.OnPositiveAction();
			}));

			MessagesModule.Instance.AddMessage(message);
			message.Show();
		}

		public void CreateReappearMessage()
		{
			// The accent button syncs when enabled and returns to the main screen; cancel only
			// closes.
			AccentButtonMessage message = new AccentButtonMessage(I18N.REAPPEAR_POINTS_MESSAGE_TEXT, I18N.REAPPEAR_POINTS_MESSAGE_HEADER);
			message.Buttons.Add(new ButtonMessageItem(I18N.REAPPEAR_POINTS_MESSAGE_ACCENT, ButtonMessageItem.ButtonType.Accent, delegate ()
			{
				if (PartnerModule.Instance.EnabledSyncForGiftsBonusAndCoupons())
				{
					LpLogger.LOG_I("Initiating sync because of: LoyaltyController.CreateReappearMessage()");
					Engine.Instance.Sync(_syncType);
				}

				LoyaltyModule.Instance.Controller.ShowMainScreen();
				message.OnPositiveAction();
			}));

			message.Buttons.Add(new ButtonMessageItem(I18N.REAPPEAR_POINTS_MESSAGE_CANCEL, ButtonMessageItem.ButtonType.Cancel, delegate ()
			{
				message.OnNegativeAction();
			}));

			MessagesModule.Instance.AddMessage(message);
			message.Show();
		}

		public void OnClickedDoneButtonOnPresentValidationScreen(bool isMultibrandEnabled = false)
		{
			CreateLeavePresentValidationMessage(isMultibrandEnabled);
		}

		public void OnClickedDoneButtonOnPayWithPointsCardValidationScreen()
		{
			// Closing the pay-with-points screen needs a confirmation, while the bonus and
			// discount screens below sync and leave at once.
			string message = I18N.CONFIRM_CLOSE_VALIDATION_SCREEN;

			CreateOkCancelMessage(message, () =>
			{
				if (PartnerModule.Instance.EnabledSyncForGiftsBonusAndCoupons())
				{
					LpLogger.LOG_I("Initiating sync because of: LoyaltyController.OnClickedDoneButtonOnPayWithPointsCardValidationScreen()");
					Engine.Instance.Sync(_syncType);
				}
				ShowMainScreen();
			});
		}

		public void OnClickedDoneButtonOnBonusCardValidationScreen()
		{
			if (PartnerModule.Instance.EnabledSyncForGiftsBonusAndCoupons())
			{
				LpLogger.LOG_I("Initiating sync because of: LoyaltyController.OnClickedDoneButtonOnBonusCardValidationScreen()");
				Engine.Instance.Sync(_syncType);
			}
			ShowMainScreen();
		}

		public void OnClickedDoneButtonOnDiscountCardValidationScreen()
		{
			if (PartnerModule.Instance.EnabledSyncForGiftsBonusAndCoupons())
			{
				LpLogger.LOG_I("Initiating sync because of: LoyaltyController.OnClickedDoneButtonOnDiscountCardValidationScreen()");
				Engine.Instance.Sync(_syncType);
			}
			ShowMainScreen();
		}

		public void OnValidationScreenClosed(Card card)
		{
			// Clearing the cached code forces a fresh lookup for the next QR, because
			// GetShortQrCodeSourceValueIfNeeded and ShowDigitalCodeOnLoyaltyCardScreenIfNeeded
			// both reuse a cached value.
			if(card is LoyaltyCard loyaltyCard)
			{
				loyaltyCard.DigitalCodeForCurrentQrCode = null;
			}
		}

		public void OnClickedNextButtonOnSumInputScreen(string enteredSum, Card card)
		{
			// Card types other than these two are ignored. The bonus card check is started without
			// await, and its own try blocks turn errors into messages.
			switch(card)
			{
				case BonusCard bonusCard:
					CheckBonusCardEnteredSum(enteredSum, bonusCard);
					break;
				case PayWithPointsCard payWithPointsCard:
					CheckPayWithPointsCardEnteredSum(enteredSum, payWithPointsCard);
					break;
			}
		}

		/// <summary>
		/// Empty text and an out-of-range sum both throw ArgumentException and end in the range
		/// message. Any other exception ends in the unavailable message.
		/// </summary>
		private async Task CheckBonusCardEnteredSum(string enteredSum, BonusCard bonusCard)
		{
			try
			{
				if(string.IsNullOrEmpty(enteredSum))
				{
					throw new ArgumentException("BonusCard sum is null or empty");
				}

				//если это ввод целых или копеек
				if(enteredSum.Contains(".") && bonusCard.Multiplier != 100)
				{
					enteredSum = enteredSum.Substring(0, enteredSum.IndexOf(".", StringComparison.Ordinal) + 1);
				}
				if(enteredSum.Contains(",") && bonusCard.Multiplier != 100)
				{
					enteredSum = enteredSum.Substring(0, enteredSum.IndexOf(",", StringComparison.Ordinal) + 1);
				}
				PurchaseAmount purchaseAmount = new PurchaseAmount(enteredSum, bonusCard.Multiplier);

				if(!bonusCard.IsCorrectBonusCardSum(purchaseAmount))
				{
					throw new ArgumentException("BonusCard is out of range");
				}

				var qrCode = await bonusCard.Validate(purchaseAmount);

				if(string.IsNullOrEmpty(qrCode))
				{
					CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
					return;
				}

				ShowBonusCardValidationScreen(bonusCard, purchaseAmount.ToString(), qrCode);
			}
			catch(ArgumentException)
			{
				LpLogger.LOG_W("Invalid BonusCard sum: " + enteredSum);

				// The bounds come from PurchaseMin and PurchaseMax only; unlike pay-with-points,
				// AmountLimit is not applied here.
				var minPoint = PurchaseAmount.IncreaseCurrencyRanc(bonusCard.PurchaseMin, bonusCard.Multiplier);
				var maxPoint = PurchaseAmount.IncreaseCurrencyRanc(bonusCard.PurchaseMax, bonusCard.Multiplier);
				CreateOkMessage(I18N.WrongPrice(minPoint, maxPoint));
			}
			catch(Exception e)
			{
				LpLogger.LOG_W("Exception during entering sum: " + enteredSum, e);
				CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
			}
		}

		/// <summary>
		/// The hint text is chosen before branching. When the URL opener is handled, the QR string
		/// is opened as a URL and the opener is reset, with no short code and no screen. Otherwise
		/// the short code is resolved, the digital code lookup is started without await, and the
		/// screen opens only for a non-blank QR.
		/// </summary>
		private async Task ShowBonusCardValidationScreen(BonusCard bonusCard, string sumString, string qrString)
		{
			var qrHintText = Module.NeedToShowDigitalCodeForQrOnLoyaltyCardScreen() ? Model.TextToShowWithDigitalCode : I18N.PRESENT_VALIDATION_SCREEN_DIGITAL_VALIDATION_CODE;

			if (Module.BonusCardUrlOpener.IsHandled)
			{
				Module.BonusCardUrlOpener.OpenUrl(qrString);
				Module.BonusCardUrlOpener.Reset();
			}
			else
			{
				qrString = await LoyaltyModule.Instance.Controller.GetShortQrCodeSourceValueIfNeeded(qrString, bonusCard);
				ShowDigitalCodeOnLoyaltyCardScreenIfNeeded(bonusCard, qrString);
				if (!string.IsNullOrWhiteSpace(qrString))
				{
					Frontend.ShowBonusCardValidationScreen(sumString, qrString, qrHintText);
				}
			}
		}

		public Task ShowDigitalCodeOnLoyaltyCardScreen(string qrString)
		{
			// Uses the module's bonus card as the card whose digital code is shown.
			return ShowDigitalCodeOnLoyaltyCardScreenIfNeeded(Module.BonusCard, qrString);
		}

		/// <summary>
		/// Does nothing when the module flag is off and shows a cached code when one exists.
		/// Without internet it shows a popup and passes null to the frontend. Otherwise the module
		/// task fetches the code and stores it on the card, which is then shown; on failure a popup
		/// appears and null is passed.
		/// </summary>
		public async Task ShowDigitalCodeOnLoyaltyCardScreenIfNeeded(LoyaltyCard loyaltyCard, string qrString)
		{
			if (!Module.NeedToShowDigitalCodeForQrOnLoyaltyCardScreen())
			{
				return;
			}
			if (!string.IsNullOrWhiteSpace(loyaltyCard.DigitalCodeForCurrentQrCode))
			{
				LpLogger.LOG_I("we already have a digital code for current QR code");
				Frontend.ShowDigitalLoyaltyCardCode(loyaltyCard.DigitalCodeForCurrentQrCode);
				return;
			}
			if (Engine.Instance.Platform.NoInternetConnection)
			{
				ShowPopup(I18N.INET_REQUIRED_TO_CONTINUE);
				Frontend.ShowDigitalLoyaltyCardCode(null);
				return;
			}
			var myTask = Module.GetDigitalCodeForQrCodeTask(qrString, loyaltyCard);
			var response = await myTask;
			if (response.Ok)
			{
				Frontend.ShowDigitalLoyaltyCardCode(loyaltyCard.DigitalCodeForCurrentQrCode);
			}
			else
			{
				ShowPopup(I18N.CANNOT_GET_DIGITAL_CODE_TRY_AGAIN_LATER);
				Frontend.ShowDigitalLoyaltyCardCode(null);
			}
		}

		/// <summary>
		/// Returns the string unchanged when the feature is off, when it has at most 49 characters,
		/// or when the digital-code flag is off (logged as a warning). A cached code is returned
		/// without a request. Otherwise one fetch runs: success returns the stored code, and
		/// failure shows a popup and returns an empty string, which callers treat as "show no
		/// screen".
		/// </summary>
		private async Task<string> GetShortQrCodeSourceValueIfNeeded(string qrString, LoyaltyCard loyaltyCard)
		{
			if (!Feature.IsUsingShortQrCodeValueActive())
			{
				return qrString;
			}
			if (qrString.Length <= MaxCodeLengthForRkeeper)
			{
				LpLogger.LOG_I("LoyaltyController.GetShortQrCodeSourceValueIfNeeded(): although the feature 137 QRCODE_FROM_DIGITAL_VALIDATION_CODE_RKEEPER is enabled, but the source QR code " +
					$"string length is not greater than {MaxCodeLengthForRkeeper} symbols, so we don't " +
					$"need to get a short code for it.");
				return qrString;
			}
			if (!Module.NeedToShowDigitalCodeForQrOnLoyaltyCardScreen())
			{
				LpLogger.LOG_W("LoyaltyController.GetShortQrCodeSourceValueIfNeeded(): the feature 137 QRCODE_FROM_DIGITAL_VALIDATION_CODE_RKEEPER " +
					"requires the feature 95 DIGITAL_CODE_FOR_QR_CODE to be enabled at the same time! Either turn on the feature 95 " +
					"or turn off the feature 137!");
				return qrString;
			}
			if (loyaltyCard.DigitalCodeForCurrentQrCode != null)
			{
				return loyaltyCard.DigitalCodeForCurrentQrCode;
			}
			var response = await LoyaltyModule.Instance.GetDigitalCodeForQrCodeTask(qrString, loyaltyCard);
			if (response.Ok)
			{
				return loyaltyCard.DigitalCodeForCurrentQrCode;
			}
			else
			{
				ShowPopup(I18N.CANNOT_GET_DIGITAL_CODE_TRY_AGAIN_LATER);
				return string.Empty;
			}
		}

		public async Task<Validation> ValidatePresent(Present present)
		{
			if(ShowMessageIfInternetRequired())
			{
				return null;
			}

			// With multicode, a missing bonus card is only logged and returns null, with no
			// message to the user. The URL opener is reset before the multicode validation;
			// without multicode, the synchronous present validation runs.
			if(Feature.IsMulticodeActive())
			{
				var bonusCard = Model.BonusCard;
				if(bonusCard == null)
				{
					LpLogger.LOG_E(string.Format("Bonus card is not setup for multi code! (BonusCard == null) present id: {0}", present.Id));
					return null;
				}

				Module.BonusCardUrlOpener.Reset();
				return await MutlicodeValidate(bonusCard, present);
			}
			else
			{
				return Validate(present);
			}
		}

		/// <summary>
		/// Обновить на экран 
		/// </summary>
		[MainThread]
		[SkipAnalytics]
		public void UpdatePoints(int value)
		{
			// A formatting or frontend error is logged here and not passed on to the caller.
			try
			{
				Frontend.UpdatePoints(Partner.Utils.Formatter.FormatAmountPoints(value));
			}
			catch (Exception e)
			{
				LpLogger.LOG_E("LoyaltyController.UpdatePoints(): can't update points due to the caught exception.", e);
			}
		}
	}
}
