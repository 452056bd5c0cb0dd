/*
 * Runs the promo-code flow. It builds a PromoCodeAction for each entry screen and checks an
 * entered code against the module's remote checks. An accepted code either lets the app go on to
 * start or runs a sync and then shows the main screen. OnEnterReferralPromocode asks for the
 * referral check, then the common check, and judges the referral result first. A failure ends in
 * an OK dialog or a text-field error. CreateSendPromocodeInitialAction delays that same referral
 * flow until the main screen appears, and forces dialogs for failures.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.PromoCode.Model;
using SyveTor.PromoCode.Actions;
using SyveTor.PromoCode.Tasks;
using SyveTor.Texts;

namespace SyveTor.PromoCode
{
	[Analytics]
	public class PromoCodeController : BaseModuleController<PromoCodeModule, PromoCodeModel, IPromoCodeFrontend>
	{
		public PromoCodeController (IPromoCodeFrontend frontend) : base(frontend)
		{		
		}			

		public void ShowEnterReferralPromoCodeScreen()
		{
			// Launch-time variant: unlike the in-app screen built in OnClickedAsync, CanGoBack is
			// false and IsAppLaunchPromocode is true.
			var enterCode = new PromoCodeAction
				{
					Description = I18N.PROMOCODE_UPDATED_SUBTITLE,
					Header = I18N.PROMOCODE_HEADER,
					CanGoBack = false,
					IsAppLaunchPromocode = true
				};
			Frontend.ShowEnterReferralPromocodeScreen (enterCode);
		}

		public void OnClickedAsync(EnterPromoCodeCard enterPromoCodeCard)
		{
			// The offline check comes first, so no entry screen opens without a connection.
			if(Engine.Instance.Platform.NoInternetConnection)
			{
				CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE, null);
				return;
			}

			if(!string.IsNullOrWhiteSpace(Model.EnteredPromocode))
			{
				CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE, null);
				return;
			}
			var enterCode = new PromoCodeAction 
			{
				Description = I18N.PROMOCODE_UPDATED_SUBTITLE,
				Header = I18N.PROMOCODE_HEADER,
				CanGoBack = true,
				IsAppLaunchPromocode = false
			};
			Frontend.ShowEnterPromocodeScreen(enterCode);
		}

		/// <summary>
		/// Returns true only when the referral check or the coupon check accepts the code. When
		/// isAlwaysShowOkMessage is set, a non-rejected failure shows an OK dialog instead of a
		/// text-field error.
		/// </summary>
		public async Task<bool> OnEnterReferralPromocode (string promocode, bool isAlwaysShowOkMessage = false)
		{
			// Only null or "" stop here; a whitespace-only code still goes to both server checks.
			if (string.IsNullOrEmpty (promocode))
			{
				Frontend.SetTextFieldError (I18N.EMPTY_PROMOCODE_INPUT_ERROR);
				return false;
			}
			
			LpAnalytics.TrackApplyPromocode(promocode);

			ShowLoadingIndicator (I18N.PLEASE_WAIT);
			// Both requests are awaited one after the other before any result is read, so each
			// attempt costs two calls, even when the referral check succeeds.
			var firstHandshake = await Module.CheckReferralPromoCodeAsync(promocode);

			var result = await Module.CheckPromoCodeAsync (promocode);
			HideLoadingIndicator ();

			var promocodeResults = new Dictionary<PromocodeType, Tuple<bool, string>>{
			    { PromocodeType.Referral, null},
				{ PromocodeType.Coupon, null}
			};

			// The referral check is judged first; its acceptance returns before the coupon
			// response is examined.
			promocodeResults [PromocodeType.Referral] = await ProcessReferralPromocode (firstHandshake, promocode);
			
			if (promocodeResults [PromocodeType.Referral].Item1 == true)
			{
				LpLogger.LOG_I(
					new StringBuilder(nameof(OnEnterReferralPromocode) + "()")
					.AppendLine().Append("Referral promocode was accepted;")
					.AppendLine().Append("Going with Engine.Instance.ProceedApp() which would cause StartApp().")
					.AppendLine().Append($"Second request status: {result.Result}")
					.ToString()
				);

				Module.SavePromocodeWasEntered();
				Engine.Instance.ProceedApp(Core.Sync.SyncType.Desktop);
				return true;
			}

			// The logs text is written to the warning log further down only when both checks have
			// failed.
			promocodeResults [PromocodeType.Coupon] = ProcessCommonPromocode (result, promocode, out var logs);

			if(promocodeResults [PromocodeType.Coupon].Item1 == true)
			{
				
				LpLogger.LOG_I(
					new StringBuilder(nameof(OnEnterReferralPromocode) + "()")
					.AppendLine().Append("Common promocode was accepted;")
					.AppendLine().Append("Going with Engine.Instance.ProceedApp() which would cause StartApp().")
					.AppendLine().Append($"First request status: {firstHandshake.Result}")
					.ToString()
				);
				Engine.Instance.ProceedApp(Core.Sync.SyncType.Desktop);
				Module.SavePromocodeWasEntered();
				return true;
			}

			LpLogger.LOG_W (logs);

			CheckPromoCodeResponse codeResult;
			string codeMessage;
			// Picks the response that drives the error. For "12345" (all digits) the referral
			// response and message are used. For "SUMMER10" the coupon ones are used. promocode is
			// non-empty here, so All cannot pass trivially on an empty string.
			if(promocode.All(char.IsDigit))
			{
				codeResult = firstHandshake;
				codeMessage = promocodeResults[PromocodeType.Referral].Item2;
			}
			else
			{
				codeResult = result;
				codeMessage = promocodeResults[PromocodeType.Coupon].Item2;
			}

			// A "rejected" result opens a dialog whose callback is OnClickedNoPromocode, so the
			// app goes on with no code. A null codeResult falls through to the other branches.
			if (codeResult?.Result == "rejected") 
			{				
				CreateOkMessage (codeResult.ResultText, OnClickedNoPromocode);
			}
			else if(isAlwaysShowOkMessage)
			{
				CreateOkMessage (codeMessage, null);
			}			
			else
			{
				Frontend.SetTextFieldError (codeMessage);
			}
			return false;
		}

		private async Task<Tuple<bool, string>> ProcessReferralPromocode(CheckPromoCodeResponse firstHandshake, string promocode)
		{
			// Not Ok gives the generic wrong-code text, and "retry" or "rejected" gives the
			// server's ResultText. Every other Result counts as accepted.
			if (!firstHandshake.Ok)
			{
				return new Tuple<bool, string>(false, I18N.WRONG_CODE);
			}
			if (firstHandshake.Result == "retry" || firstHandshake.Result == "rejected")
			{
				return new Tuple<bool, string>(false, firstHandshake.ResultText);
			}
			return new Tuple<bool, string>(true, string.Empty);
		}

		private Tuple<bool, string> ProcessCommonPromocode(CheckPromoCodeResponse result, string promocode, out string logs)
		{
			// A null response and a non-Ok response are handled alike. Each return path sets logs
			// to satisfy the out parameter; it is empty on success.
			if (result == null || !result.Ok)
			{
				logs = nameof(OnEnterPromocode) + "() wrong promo code entered! (" + promocode + ")";
				return new Tuple<bool, string>(false, I18N.SORRY_FUNCTION_UNVAILABLE);
			}
			if (result.Result == "retry" || result.Result == "rejected") 
			{
				logs = nameof(OnEnterPromocode) + "(). Request status: " + result.Result + "!";
				return new Tuple<bool, string>(false, result.ResultText);
			}

			logs = string.Empty;
			return new Tuple<bool, string>(true, string.Empty);
		}

		public async Task<bool> OnEnterPromocode(string promocode)
		{			
			if (string.IsNullOrEmpty(promocode))
			{
				Frontend.SetTextFieldError (I18N.EMPTY_PROMOCODE_INPUT_ERROR);
				return false;
			}

			LpAnalytics.TrackApplyPromocode(promocode);

			ShowLoadingIndicator (I18N.PLEASE_WAIT);
            var result = await Module.CheckPromoCodeAsync(promocode);
			HideLoadingIndicator();

            var processResult = ProcessCommonPromocode(result, promocode, out var logs);

            if(!processResult.Item1)
            {
                LpLogger.LOG_W(logs);
                // Unlike the referral flow, a rejection here opens a dialog with no callback, so
                // the user stays on the entry screen.
                if (result?.Result == "rejected") 
                {					
                    CreateOkMessage (result.ResultText, null);
                }
                else
                {
                    Frontend.SetTextFieldError (processResult.Item2);
                }
                return false;
            }

			// After acceptance, it waits one second and runs a Desktop sync behind the loading
			// indicator, then opens the main screen.
			ShowLoadingIndicator (I18N.PLEASE_WAIT);
			await Task.Delay(1000);
			LpLogger.LOG_I("OnEnterPromocode() going with SyncAsync(SyncType.Promocode)");
			await Engine.Instance.SyncAsync(Core.Sync.SyncType.Desktop);
			HideLoadingIndicator();
			ShowMainScreen();
			return true;
		}

		public void OnClickedNoPromocode()
		{
			// The no-code choice is recorded before ProceedApp so that it is already set when the
			// app starts.
			Module.SetNoPromocode();
			LpLogger.LOG_I("OnClickedNoPromocode() going with Engine.Instance.ProceedApp() which would cause StartApp()");
			Engine.Instance.ProceedApp (Core.Sync.SyncType.Desktop);
		}
			
		public void CreateSendPromocodeInitialAction(string receivedPromocode)
		{
			// If no IProceedHandler module is found, the null-conditional skips scheduling. The
			// lambda starts the referral check and returns without awaiting it.
			Engine.Instance.GetModule<IProceedHandler>()?
				.ScheduleMainScreenInitialAction(new Core.Model.InitialActionModel(Core.Model.InitialActionType.Promocode, 
				    () => {
							OnEnterReferralPromocode(receivedPromocode, true)
							.ConfigureAwait(false);
						}
					));
		}
	}
}
