/*
 * Runs the checks that come before an order is placed and hands the order over to payment.
 * OrderPrecheck asks the module for a server precheck and copies tax, fees and discount into the
 * current order. When the order needs an ASAP time from the server, it calls
 * GetDeliveryFeeOrderingTimeResponse to fill the order's date and time fields.
 * HandlePaymentRequestForMakeOrder first deals with a pending orders-request flag, which may
 * finish an already created order. Otherwise it runs IsPayAvailable, a chain of validations that
 * show a message and return false on failure, and then calls the payment intent's Pay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.ExternalVendors.Postmates;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Tasks;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Loyalty;
using SyveTor.Partner;
using SyveTor.Payment;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Gates.VivaWalletGate;
using SyveTor.Payment.Model;
using SyveTor.Surveys;
using SyveTor.Texts;
using SyveTor.User;

namespace SyveTor.DigitalOrdering
{
    public partial class DigitalOrderingController : BaseModuleController<DigitalOrderingModule, DigitalOrderingModel, IDigitalOrderingFrontend>
    {
        /// <summary>
        /// The first result flag is false on any failure. The id list is null for a transport or
        /// timeout failure and set for a rejection. The last flag is passed through from the
        /// delivery time request. isSecondPrecheck suppresses the error dialogs, but the loading
        /// indicator is still hidden.
        /// </summary>
        public async Task<PrecheckResult> OrderPrecheck(bool isSecondPrecheck, bool isDeleteAllCreatedOrders, bool isRunAsFirstTime)
        {
            List<string> unavailableCartItemIdsReturnedFromPrecheck = new List<string>();
            PrecheckResponse precheckResponse = await Module.DoPreCheck();

            if (!precheckResponse.Ok)
            {
                HideLoadingIndicator();
                
                // On a second precheck the failure is silent; only the first attempt tells the
                // user why it failed.
                if (!isSecondPrecheck)
                {
                    if (precheckResponse.IsNoInternetExceptionThrown())
                    {
                        CreateOkMessage(I18N.NO_INTERNET, null);
                    }
                    else if (precheckResponse.IsLpServerNotReachable())
                    {
                       Module.CreateMessageForConnectionProblems();
                    }
                    else
                    {
                        CreateOkMessage(I18N.DO_PRECHECK_TIMEOUT, null);
                    }

                }
                return new PrecheckResult(false, null, false);
            }
            
            if (!precheckResponse.Accepted)
            {
                // The list is replaced only when the server sent ids, so a rejection without ids
                // still returns an empty, non-null list.
                if (precheckResponse.ItemIds.Any())
                {
                    unavailableCartItemIdsReturnedFromPrecheck = precheckResponse.ItemIds;
                }

                // When digital ordering is unavailable, null ids are dropped, e.g. ["a", null,
                // "b"] becomes ["a", "b"], and created orders are kept. The deletion runs only on
                // other rejections when the caller asks for it.
                if (precheckResponse.IsDOUnavailable)
                {
                    List<string> ids = unavailableCartItemIdsReturnedFromPrecheck;
                    unavailableCartItemIdsReturnedFromPrecheck = ids.Where(id => id != null).ToList();
                }
                else if (isDeleteAllCreatedOrders)
                {
                    Module.DeleteAllCreatedOrders();
                }

                HideLoadingIndicator();
                return new PrecheckResult(false, unavailableCartItemIdsReturnedFromPrecheck, false);
               
            }
            
            // Server amounts are copied into the order only after an accepted precheck, so a
            // rejected precheck leaves the previous values in place.
            CurrentOrder.Tax = precheckResponse.Tax;
            CurrentOrder.PreCheckDeliveryFee = precheckResponse.DeliveryFee;
            CurrentOrder.PreCheckServiceFee = precheckResponse.ServiceFee;
            CurrentOrder.Discount = precheckResponse.Discount;
            
            // The as-casts yield null unless the zone is a DODistrict whose vendor is a
            // DoPostmatesVendor, so the vendor duration is set only in that case.
            DODistrict currentZone = DigitalOrderingModule.Instance.CurrentOrder.CurrentZone as DODistrict;
            DoPostmatesVendor postmatesVendor = currentZone?.ExternalVendor as DoPostmatesVendor;
            if (postmatesVendor != null) 
                postmatesVendor.ExecutionTimeDuration = precheckResponse.VendorDuration;

            // In this branch success depends on the time request, and its two flags become the
            // first and last fields of the result.
            if (CurrentOrder.IsNeedToGetAsapTimeFromServer())
            {
                (bool Item1, bool Item2) = await GetDeliveryFeeOrderingTimeResponse(isRunAsFirstTime);
                
                return new PrecheckResult(Item1, null, Item2);
            }

            return new PrecheckResult(true, null, false);
        }
        
        /// <summary>
        /// Returns (success, flag), where the flag is the module's second tuple item, passed
        /// through unchanged on every path.
        /// </summary>
        private async Task<(bool, bool)> GetDeliveryFeeOrderingTimeResponse(bool isRunAsFirstTime, bool isInitTimerAndroid = false)
        {
            (DeliveryFeeOrderingTimeResponse, bool) deliveryFeeOrderingTimeResponse = await Module.DeliveryFeeOrderingTime(isRunAsFirstTime, isInitTimerAndroid);
            DeliveryFeeOrderingTimeResponse response = deliveryFeeOrderingTimeResponse.Item1;
            
            // This check comes before Ok and returns without a message or hiding the indicator;
            // only a failed Ok shows the timeout dialog.
            if (!response.IsValidCheckoutPeriod)
            {
                return (false, deliveryFeeOrderingTimeResponse.Item2);
            }
                
            if (!response.Ok) 
            {
                LpLogger.LOG_W("deliveryFeeOrderingTimeResponse.Ok = false", null);
                HideLoadingIndicator();
                CreateOkMessage(I18N.DO_PRECHECK_TIMEOUT, null);
                
                return (false, deliveryFeeOrderingTimeResponse.Item2);
            }
                
            DateTime minimalExecutionTime = response.MinimalExecutionTime;
            
            // For a Custom order the server's minimal time is split, e.g. 14:30 on a given day
            // gives that day's midnight as OrderDate and 14:30:00 as OrderTimeFrom.
            if(CurrentOrder.CompleteOrderType == DOOrder.CompleteOrderTypes.Asap)
                CurrentOrder.AsapTimeFromServer = minimalExecutionTime;
                
            else if (CurrentOrder.CompleteOrderType == DOOrder.CompleteOrderTypes.Custom)
            {
                CurrentOrder.OrderDate = minimalExecutionTime.Date;
                CurrentOrder.OrderTimeFrom = minimalExecutionTime.TimeOfDay;
            }

            CurrentOrder.MinimalOrderDate = response.MinimalCheckoutTime;
            CurrentOrder.MaximalOrderDate = response.MaximalCheckoutTime;
            
            // For an Asap order the stored server time is copied into the same date and time
            // fields before the delivery interval is set up from them.
            if (CurrentOrder.CompleteOrderType == DOOrder.CompleteOrderTypes.Asap)
            {
                CurrentOrder.OrderDate = CurrentOrder.AsapTimeFromServer.Date;
                CurrentOrder.OrderTimeFrom = CurrentOrder.AsapTimeFromServer.TimeOfDay;
                CurrentOrder.SetupAsapDateTimeIntervalForDelivery();
            }
                
            return (true, deliveryFeeOrderingTimeResponse.Item2);
        }

        /// <summary>
        /// Returns true only when Pay completes. It returns false when an existing non-failed order
        /// was found and completed, when a validation fails, or when Pay fails.
        /// </summary>
        public async Task<bool> HandlePaymentRequestForMakeOrder(bool isApplePay, IErrorPaymentCallback errorPaymentCallback)
        {
            if (PaymentModule.Instance.IsNeedToMakeOrdersRequest)
            {
                // The flag is cleared before the awaited refresh, so a later call does not repeat
                // the orders request.
                PaymentModule.Instance.IsNeedToMakeOrdersRequest = false;

                await DigitalOrderingModule.Instance.UpdateOrders(false);
                
                DOPaidOrder order = DigitalOrderingModule.Instance.Orders.FirstOrDefault(o =>
                    o.OrderId == CurrentOrder.OrderId && o.OrderStatus.IsNotFailed());

                // A refreshed order with this id that has not failed means the order already
                // exists, so payment is finalised instead of paying again.
                if (order != null)
                {
                    await PaymentModule.Instance.PaymentIntent.PaymentObject.OnMakePaymentCompleted();

                    return false;
                }

                // No matching order exists, so a fresh quote guid is used for the new attempt.
                CurrentOrder.ResetUniqueOrderQuoteGuid();
            }
            
            bool isPaymentAvailable = await IsPayAvailable(isApplePay);
            // Starting from availability keeps the result false when the checks fail, which also
            // resets the quote guid below.
            bool makePaymentCompleted = isPaymentAvailable;
    
            if (isPaymentAvailable)
            {
                makePaymentCompleted = await PaymentModule.Instance.PaymentIntent.Pay(errorPaymentCallback);
            }

            if (!makePaymentCompleted)
                CurrentOrder.ResetUniqueOrderQuoteGuid();

            return makePaymentCompleted;
        }

        private async Task<bool> IsPayAvailable(bool isApplePay)
        {
            if (SyveTor.Core.Engine.Instance.Platform.NoInternetConnection)
            {
                CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE, null);
                return false;
            }
            
            // A false result stops the flow. The callback revalidates the minimum sum once the
            // gift dialog is dealt with.
            if (!DigitalOrderingModule.Instance.Controller.CreateCampaighGiftUnavailableDialogIfNeeded(() =>
            {
                DigitalOrderingModule.Instance.Controller.ValidateMinSumForOrder(true);
            }, false))
                return false;
            
            if (!DigitalOrderingModule.Instance.Controller.ValidateMinSumForOrder(true))
                return false;
            
            if (CurrentOrder.CompleteOrderType == DOOrder.CompleteOrderTypes.Asap)
            {
                // The ASAP time is refreshed before IsValidDateTime so the validation sees the
                // current time.
                CurrentOrder.SetAsapTime();
            }

            if (!CurrentOrder.CurrentZone.IsOrderingAvailable())
            {
                CreateOkMessage(DigitalOrderingTexts.WE_CANNOT_PROCESS_YOUR_ORDER(CurrentOrder.CurrentZone), () => { ShowMainScreen(); });
                return false;
            }

            if (!CurrentOrder.IsValidDateTime(CurrentOrder.OrderDate, CurrentOrder.OrderTimeFrom, out string message))
            {
                ShowPopup(message);
                
                return false;
            }

            if (!LoyaltyModule.Instance.IsPointsEnough(CurrentOrder.Cart.GetPointsSummary()))
            {
                ShowPopup(I18N.ORDERING_NOT_ENOUGH_POINTS);
                return false;
            }
            
            // Apartment and form checks both run before returning, so every error message is shown
            // in one pass.
            bool addressApartmentDontPass = false;
            if (!PartnerModule.Instance.IsHideApartmentField())
            {
                addressApartmentDontPass = !CurrentOrder.CheckAddressApartment(out string invalidReason);
                if (addressApartmentDontPass)
                {
                    ShowAddressApartmentError(invalidReason);
                }
            }
            
            bool formValidationNotPassed = !CurrentOrder.ValidateForm(out message);

            if (formValidationNotPassed)
            {
                ShowPopup(message);
            }

            if (formValidationNotPassed || addressApartmentDontPass)
            {
                return false;
            }
            
            // Survey, module and user data are saved only after every validation has passed.
            SurveysModule.Instance.SaveSurvey(CurrentOrder.Process.Form);

            Module.Save();
            
            await UserModule.Instance.PrepareUserDataToSaveIfNeeded();

            ShowLoadingIndicator(I18N.PLEASE_WAIT, 1);

            if (!PaymentModule.Instance.Controller.EnsureSelectedPaymentMethod())
            {
                HideLoadingIndicator();
                return false;
            }

            // A missing card triggers a data sync before the indicator is hidden.
            if (!PaymentModule.Instance.Controller.EnsureCardAdded())
            {
                await Module.SyncAllData();
                HideLoadingIndicator();
                return false;
            }

            // VivaWallet needs user info before a card can be used, and data is synced only when
            // that info is present.
            if (PaymentModule.Instance.Controller.PaymentIntent.Gate.Type == GateType.VivaWallet)
            {
                if (!VivaWallet.HasRequiredUserInfo())
                {
                    HideLoadingIndicator();
                    PaymentModule.Instance.Controller.CreateOkMessage(I18N.REQUIRED_USER_INFO_TO_ADD_BANK_CARD, null);
                    
                    return false;
                }

                await Module.SyncAllData();
            }
            
            // For Apple Pay the indicator is hidden here; for other methods it stays shown while
            // Pay runs.
            if (isApplePay)
                HideLoadingIndicator();

            return true;
        }
    }
}
