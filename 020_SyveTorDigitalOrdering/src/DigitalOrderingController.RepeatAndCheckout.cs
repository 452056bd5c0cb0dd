/*
 * Handles two flows on the ordering controller: repeating a paid order, and taking the current
 * order to checkout. The repeat flow checks connectivity, order eligibility and loaded ordering
 * processes. It then either resets the current order or asks the user through an action sheet, and
 * opens the cart on success. TryPrecheck gates checkout through zone availability, expired
 * presents and a server precheck. A failed precheck gets one cleanup-and-retry via
 * ResolveProblemAfterWrongPrecheck. It then loads payment gate settings and cards before opening a
 * checkout screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Tasks;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Loyalty;
using SyveTor.Messages;
using SyveTor.Messages.ChooserMessages;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using SyveTor.Texts;
using Newtonsoft.Json;
using Object = System.Object;

namespace SyveTor.DigitalOrdering
{
	public partial class DigitalOrderingController : BaseModuleController<DigitalOrderingModule, DigitalOrderingModel, IDigitalOrderingFrontend>
	{
#pragma warning disable 1998
		/// <summary>
		/// Each failed check shows an OK message and returns, so the user never reaches the cart on
		/// those paths.
		/// </summary>
		public async Task Start_DigitalOrder_RepeatOrderRequest(DOPaidOrder order)
		{
			if (Engine.Instance.Platform.NoInternetConnection)
			{
				CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
				return;
			}
			
			if (!order.CanRepeatOrder())
			{
				CreateOkMessage(I18N.CANT_REPEAT_LAST_ORDER);
				return;
			}
			
			ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
			var res = await Module.EnsureLoadProcesses();
			HideLoadingIndicator();
			if (!res.IsResponseEnsured)
			{
				// If the load step already told the user about a connection problem, a second
				// message is not stacked on top of it.
				if (!res.IsConnectionProblemMessageWasShown)
				{
					CreateOkMessage(I18N.CANT_REPEAT_LAST_ORDER);
				}
				return;
			}
			
			string textNoReason;

			if (!order.IsRepeatOrderAvailable(out textNoReason))
			{
				// With reason "X" the text is the base message, a newline, then "X"; a blank or
				// whitespace reason yields the base message alone.
				var textToShow = $"{I18N.CANT_REPEAT_LAST_ORDER}{(string.IsNullOrWhiteSpace(textNoReason)? "" : "\n"+textNoReason )}";
				CreateOkMessage(textToShow);
				return;
			}

			// When the current order cannot continue, the repeater receives the order and the
			// reset happens without asking the user.
			if (!Module.CanContinueCurrentOrder(""))
			{
				Module.OrderRepeater.SetOrder(order);
				if (await ResetCurrentOrderAndMakeNew(order))
				{
					ShowDoCartScreen();
				}
			}
			else
			{
				// Different process type or id, or a delivery order while multibrand is needed:
				// the sheet offers only removal of the current order, and dismissing it keeps the
				// current order.
				if (CurrentOrder.Process.Type != order.Type || CurrentOrder.Process.Id != order.ProcessId || (IsNeedToShowMultibrand() && order.IsDeliveryType))
				{
					List<BaseChooserMessageItem> items = new List<BaseChooserMessageItem>();

					items.Add(new BaseChooserMessageItem(I18N.ORDERS_HISTORY_YES_REMOVE_THEM, async () =>
					{
						if (await ResetCurrentOrderAndMakeNew(order))
						{
							ShowDoCartScreen();
						}
					}));

					MessagesModule.Instance.CreateActionSheetMessage(
						I18N.ORDERS_HISTORY_REMOVE_CURRENT_ORDER,
						items
					);
				}
				else
				{
					if (CurrentOrder.Process.Id == order.ProcessId)
					{
						// Same process: the user can keep the existing items and go straight to
						// the cart, or reset to the repeated order.
						List<BaseChooserMessageItem> items = new List<BaseChooserMessageItem>();
						items.Add(new BaseChooserMessageItem(I18N.ORDERS_HISTORY_YES_KEEP_THEM, () => { ShowDoCartScreen(); }));
						items.Add(new BaseChooserMessageItem(I18N.ORDERS_HISTORY_NO_REMOVE_THEM, async () =>
						{
							if (await ResetCurrentOrderAndMakeNew(order))
							{
								ShowDoCartScreen();
							}
						}));

						MessagesModule.Instance.CreateActionSheetMessage(I18N.ORDERS_HISTORY_ALREADY_HAVING_ITEMS, items);
					}
				}
			}
		}

		/// <summary>
		/// Returns true only after a checkout screen has been opened; every false path ends with
		/// the user on a message or popup.
		/// </summary>
		private async Task<bool> TryPrecheck()
		{
			BaseDOZone zone = CurrentOrder.CurrentZone;
			if (!zone.IsOrderingAvailable())
			{
				CreateOkMessage(DigitalOrderingTexts.WE_CANNOT_PROCESS_YOUR_ORDER(zone), ShowMainScreen);
				return false;
			}

			if (Engine.Instance.Platform.NoInternetConnection)
			{
				CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
				return false;
			}

			ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);

			// The total includes the selected tip and is reused for the analytics events before
			// the checkout screen.
			decimal total = CurrentOrder.GetTotal(CurrentOrder.SelectedTipPercent);
			LpAnalytics.TrackCheckout(total);

			// If expired presents were removed and items remain, a popup is shown and checkout
			// continues; an emptied cart deletes all created orders and returns to the main
			// screen.
			if (CheckAndRemoveExpirationPresents())
			{
				if (CurrentOrder.Cart.Entities.Any())
				{
					ShowPopup(I18N.EXPIRED_PRESENT_REMOVED);
				}
				else
				{
					HideLoadingIndicator();
					DigitalOrderingModule.Instance.DeleteAllCreatedOrders();
					CreateOkMessage(I18N.DO_PRECHEK_FAIL, ShowMainScreen);
					return false;
				}
			}

			if (DigitalOrderingModule.Instance.ShowMessageAboutUnavailablePositionsIfNeeded(out var message))
			{
				DigitalOrderingModule.Instance.Controller.ShowPopup(message);
			}

			var precheck = await OrderPrecheck(false, true, false);

			// The ASAP delivery interval is set up after the precheck and again after any
			// resolution, because resolution waits and prechecks again.
			if (!CurrentOrder.SetupAsapDateTimeIntervalForDelivery())
			{
				HideLoadingIndicator();
				return false;
			}

			if (!precheck.IsPrecheckSuccess)
			{
				bool isResolved = await ResolveProblemAfterWrongPrecheck(precheck);
				
				if (!CurrentOrder.SetupAsapDateTimeIntervalForDelivery())
				{
					return false;
				}

				if (!isResolved)
				{
					return false;
				}
			}

			// The payment intent is created for this controller and order first; the calls that
			// follow read PaymentModule.Instance.PaymentIntent.
			PaymentModule.Instance.InitPaymentIntent(new DoControllerPaymentObject(this, CurrentOrder));
			bool res = await PaymentModule.Instance.GetGateSettings();
			if (res)
			{
				// WavePay and Tazapay gates skip fetching bank cards; a failed fetch for other
				// gates is only logged and checkout continues.
				if (PaymentModule.Instance.PaymentIntent?.Gate?.Type != GateType.WavePay && PaymentModule.Instance.PaymentIntent?.Gate?.Type != GateType.Tazapay)
				{
					if (!await PaymentModule.Instance.GetBankCards())
					{
						LpLogger.LOG_E("Client hasn't updated bank cards");
					}
				}

				if (Partner.PartnerModule.Instance.IsFeatureDeleteBankCards())
				{
					// When the partner feature is on, failing to delete cards stops checkout.
					if (!await PaymentModule.Instance.DeleteAllBankCards())
					{
						HideLoadingIndicator();
						CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
						return false;
					}
				}

				await PaymentModule.Instance.CheckCardsVerification();

				PaymentModule.Instance.PaymentIntent.CheckLastPaymentMethod();

				HideLoadingIndicator();

				// Fast orders open the subscription checkout and send no cart or checkout
				// analytics.
				if (CurrentOrder.OrderType == OrderType.FastOrder)
				{
					Frontend.ShowSubscriptionCheckoutScreen();
				}
				else
				{
					var items = Module.GetFormattedDictionaryForAnalytics(CurrentOrder.Cart.Entities);
					var paymentMethods = PaymentModule.Instance.PaymentIntent.PaymentMethod.PaymentMethodType.GetStringRepresentation();

					double tax = (double)CurrentOrder.Tax;
					double shipping = (double)CurrentOrder.GetDeliveryFee();

					LpAnalytics.ViewCartEvent(items, total);
					LpAnalytics.BeginCheckoutEvent(items, total, paymentMethods, tax, shipping);
					
					_needToShowMinSumForOrderDialogNextTime = true;
					Frontend.ShowCheckoutScreen();
				}

				// The timezone notice is raised after the checkout screen opens: immediately on
				// Web, as a postponed message elsewhere.
				if (CurrentOrder.IsNeedToGetAsapTimeFromServer() && !Module.IsClientAndOutletInSameTimezone(out var outletOffset))
				{
					string messageToShow =
						string.Format(I18N.DIFFERENT_TIMEZONES_MESSAGE, Module.GetFormattedUtcOffset(outletOffset));

					if (Engine.Instance.Platform.PlatformNumber == PlatformType.Web)
					{
						CreateOkMessage(messageToShow);
					}
					else
					{
						MessagesModule.Instance.CreatePostponedMessage(messageToShow, string.Empty, I18N.OK);
					}
				}

				return true;
			}
			else
			{
				CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
				HideLoadingIndicator();
				return false;
			}
		}

		/// <summary>
		/// Removes rejected items from the cart, waits five seconds, then prechecks once more. The
		/// second result is written back into the caller's precheck object.
		/// </summary>
		public async Task<bool> ResolveProblemAfterWrongPrecheck(PrecheckResult precheck)
		{
			if (CurrentOrder == null)
			{
				LpLogger.LOG_W("Order is null");
				CreateOkMessage(I18N.DO_PRECHEK_FAIL, ShowMainScreen);
				return false;
			}
			
			List<string> deletedItems = CurrentOrder.Cart.DeletePrecheckRejectedItems(precheck.RejectedItemsIds);
			// A null id among the rejected ids clears the whole cart. Example: ids ["a", null] on
			// a three-item cart remove "a", then clear the rest, so the count check below fails.
			if (precheck.RejectedItemsIds?.Any(x => x == null) == true && CurrentOrder.Cart.ItemCount > 0)
			{
				CurrentOrder.Cart.ClearCart();
			}

			if (CurrentOrder.Cart.ItemCount == 0)
			{
				LpLogger.LOG_W("Cart is empty after clean");
				CreateOkMessage(I18N.DO_PRECHEK_FAIL, ShowMainScreen);
				return false;
			}
			
			ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);

			await Task.Delay(5000);
			
			var secondPrecheck = await OrderPrecheck(true, true, true);
			HideLoadingIndicator();
			precheck.IsPrecheckSuccess = secondPrecheck.IsPrecheckSuccess;
			precheck.RejectedItemsIds = secondPrecheck.RejectedItemsIds;

			if (precheck.IsPrecheckSuccess)
			{
				// The popup lists the names returned when the rejected items were deleted.
				ShowPopup(DigitalOrderingTexts.OrdersHistorySomeItemsUnavailable(deletedItems));
				return true;
			}
			else
			{
				LpLogger.LOG_W("Precheck not pass 2 times");
				CreateOkMessage(I18N.DO_PRECHEK_FAIL);
				return false;
			}
		}
#pragma warning restore 1998
	}
}
