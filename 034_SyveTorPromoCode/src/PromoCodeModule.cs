/*
 * Handles promo codes for the app. It checks referral and coupon codes against the server through
 * LpTask requests and shows a dialog when the connection fails. Its model state is the enabled
 * flag, the pending entered code and whether a code was ever entered, and it saves that state
 * through Save. It supplies "enter-promo-code" cards to the content system. During sync it
 * snapshots the pending code when a full request is written and clears it at the response unless
 * the user changed it meanwhile. It also turns an initial action, taken from the register response
 * JSON or from universal link query items, into a send-promocode action through the controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Modules;
using SyveTor.Core.Logger;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.DigitalOrdering;
using SyveTor.PromoCode.Actions;
using SyveTor.PromoCode.Model;
using SyveTor.PromoCode.Tasks;
using SyveTor.Texts;
using Newtonsoft.Json.Linq;

namespace SyveTor.PromoCode
{
    public class PromoCodeModule : ControllableModule<PromoCodeModule, PromoCodeModel, PromoCodeController, IPromoCodeFrontend>,
                                   ICardHandler,
                                   ISyncHandler,
                                   IRegisterHandler
    {
        public bool WasPromocodeEntered => Model.WasPromocodeEntered;
        /// <summary>
        /// The module stays enabled while any enter-promo-code card is held, even after the server
        /// switches the prompt off.
        /// </summary>
        public override bool Enabled => Model.PromoCodeEnabled || Model.EnterPromoCodeCards.Any();

        /// <summary>
        /// Holds the pending code as it was when the last full sync request was written.
        /// ProceedWithSyncResponse compares against it, so the request step must run before the
        /// matching response.
        /// </summary>
        string _promoCodeAtSyncStart;

        /// <summary>
        /// Sends a Referral check. A failed connection shows a dialog, but the response is still
        /// returned to the caller. Only an Ok response whose result is exactly "accepted" records
        /// the code as entered and saves it.
        /// </summary>
        public async Task<CheckPromoCodeResponse> CheckReferralPromoCodeAsync(string promocode)
        {
            var response = await new LpTask<CheckPromoCodeResponse>().ExecuteAsync(new CheckPromoCodeRequest(promocode, PromocodeType.Referral));

            // Only one failure dialog appears, and the no-internet case is checked first.
            if (response.IsNoInternetExceptionThrown())
            {
                Instance.Controller.CreateOkMessage(I18N.NO_INTERNET, null);
            }

            else if (response.IsLpServerNotReachable())
            {
                Instance.Controller.CreateTwoButtonsMessage(I18N.CONNECTION_PROBLEMS_ON_LP_SIDE,
                I18N.OK,
                I18N.SEND_ERROR_LOGS,
                null,
                () =>
                {
                    LpLogger.Instance.SendErrorLogsViaEmail(I18N.SEND_ERROR_LOGS_MESSAGE);
                });
            }

            if (response.Ok && response.Result == "accepted")
            {
                SavePromocodeWasEntered(promocode);
            }

            return response;
        }

        /// <summary>
        /// This is the coupon check. Unlike the referral path, it never records the code as
        /// entered. When the server is unreachable, the message comes from the digital ordering
        /// module, and none is shown if that module has no instance.
        /// </summary>
        public async Task<CheckPromoCodeResponse> CheckPromoCodeAsync(string promocode)
        {
            var response = await new LpTask<CheckPromoCodeResponse>().ExecuteAsync(new CheckPromoCodeRequest(promocode, PromocodeType.Coupon));

            if (response.IsNoInternetExceptionThrown())
            {
                Instance.Controller.CreateOkMessage(I18N.NO_INTERNET, null);
            }

            else if (response.IsLpServerNotReachable())
            {
                DigitalOrderingModule.Instance?.CreateMessageForConnectionProblems();
            }

            return response;
        }

        public bool NeedToShowEnterPromocode()
        {
            const int ACTION_INTERVAL_MILISECONDS = 60 * 60 * 1000; // in miliseconds
            // Elapsed time is the server's current time minus the first-install timestamp the
            // server reported, both in milliseconds. For example, 59 minutes after install gives
            // 3,540,000, which is below 3,600,000, so the prompt shows if it is enabled and no
            // code was entered.
            long appOpenedTime = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) - Engine.Instance.FirstInstallTimestampFromServer;

            return
                Model.PromoCodeEnabled &&
                !WasPromocodeEntered &&
                appOpenedTime < ACTION_INTERVAL_MILISECONDS;
        }

        /// <summary>
        /// Only "enter-promo-code" elements are handled here, and any other type returns null. The
        /// new card is swapped into or added to the model's card list.
        /// </summary>
        public Card UpdateCard(XElement element, string type)
        {
            if (type == "enter-promo-code")
            {
                var card = EnterPromoCodeCard.Create(element);
                ListUtils.SwapOrAddCard(Model.EnterPromoCodeCards, card);
                return card;
            }

            return null;
        }

        /// <summary>
        /// Removes every stored card with this id. An unknown id leaves the list unchanged.
        /// </summary>
        public void RemoveCard(int id)
        {
            Model.EnterPromoCodeCards.RemoveAll(c => c.Id == id);
        }

        /// <summary>
        /// Returns a new list, so adding or removing items there leaves the model's list alone.
        /// </summary>
        public IList<Card> GetCards()
        {
            var cards = new List<Card>();
            cards.AddRange(Model.EnterPromoCodeCards);
            return cards;
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // Notification and crash syncs skip the snapshot, so the value from the last full
            // request stays in place.
            if (syncType.HasFlag(SyncType.NOTIFICATIONS_SYNC) || syncType.HasFlag(SyncType.CRASH_SYNC))
            {
                return;
            }

            _promoCodeAtSyncStart = Model.EnteredPromocode;
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            var promoCodeAtSyncEnd = Model.EnteredPromocode;

            // detect change of promo code while we have been waiting response from server
            if (_promoCodeAtSyncStart != promoCodeAtSyncEnd && !(string.IsNullOrWhiteSpace(_promoCodeAtSyncStart) && string.IsNullOrWhiteSpace(promoCodeAtSyncEnd)))
            {
                LpLogger.LOG_W($"New promo code entered by user while we were sending old promo code to server in sync request. New code ({Model.EnteredPromocode}) will be sent in next sync.", null);
            }
            else
            {
                // we are ready to send next promo code
                Model.EnteredPromocode = "";
            }

            // When the block is missing, the else branch switches the prompt off without calling
            // Save.
            if (element.Contains("enter-promo-code"))
            {
                var promoCodeElement = element.GetElement("enter-promo-code");
                // The attribute is parsed by Convert.ToBoolean, so text that is not a true/false
                // literal throws.
                Model.PromoCodeEnabled = Convert.ToBoolean(promoCodeElement.GetAttributeValue("enabled"));
                Model.TextToAskPromoCode = promoCodeElement.GetCData("text-to-ask-promo-code");
                Model.TextDoYouHavePromoCode = promoCodeElement.GetCData("text-do-you-have-promo-code");

                Save();
            }
            else
            {
                Model.PromoCodeEnabled = false;
            }
        }

        /// <summary>
        /// Declining still sets WasPromocodeEntered, which stops NeedToShowEnterPromocode from
        /// prompting again.
        /// </summary>
        public void SetNoPromocode()
        {
            SavePromocodeWasEntered();
        }

        /// <summary>
        /// A null or empty code leaves any pending EnteredPromocode as it is, but still marks a
        /// code as entered and saves. A non-empty code replaces the pending one, and the next full
        /// sync request snapshots it.
        /// </summary>
        public void SavePromocodeWasEntered(string enteredCode = null)
        {
            if (!string.IsNullOrEmpty(enteredCode))
            {
                Model.EnteredPromocode = enteredCode;
            }

            Model.WasPromocodeEntered = true;
            Save();
        }

        public void ProceedWithRegisterResponse(XElement element)
        {
            ParseInitialActionIfNeeded(element);
        }

        /// <summary>
        /// The element's text is HTML-decoded and then parsed as JSON with "action" and "params".
        /// JObject.Parse throws on malformed JSON, and nothing here catches it. Only
        /// "ENTER_PROMOCODE" is acted on; any other action code falls through the switch with no
        /// log.
        /// </summary>
        private void ParseInitialActionIfNeeded(XElement rootElement)
        {
            const string INITIAL_ACTION_ELEMENT = "initial-action";
            if (rootElement.Contains(INITIAL_ACTION_ELEMENT))
            {
                LpLogger.LOG_I("PromocodeModule.ParseInitialActionIfNeeded(): Received \"initial-action\" in Register Response. Trying to parse it.", null);

                var jsonString = HttpUtility.HtmlDecode((string)rootElement.Element(INITIAL_ACTION_ELEMENT));
                JObject actionJsonObject = JObject.Parse(jsonString);

                // When "action" is absent, the null-conditional yields null, which leads to the
                // logging branch below.
                var initialActionCode = actionJsonObject["action"]?.ToString();
                var actionParams = actionJsonObject["params"];

                if (initialActionCode != null)
                {
                    switch (initialActionCode)
                    {
                        // handle "ENTER_PROMOCODE" initial action:
                        // parse params; create "send promocode" action on main screen; get back in ordering module
                        case "ENTER_PROMOCODE":
                            {
                                var promocodeValue = GetPromocodeValueFromParameters(actionParams);
                                if (!promocodeValue.IsNullOrEmpty())
                                {
                                    LpLogger.LOG_I("PromocodeModule.ParseInitialActionIfNeeded(): \"ENTER_PROMOCODE\" action was parsed. Proceeding to create send promocode action on main screen.", null);

                                    Controller.CreateSendPromocodeInitialAction(promocodeValue);
                                }

                                break;
                            }
                    }
                }
                else
                {
                    LpLogger.LOG_I("PromocodeModule.ParseInitialActionIfNeeded(): \"action\" parameter is missing in \"initial-action\" block. Nothing to parse.", null);
                }
            }
        }

        /// <summary>
        /// Returns the "text" parameter as a string. Missing params or a missing "text" key give
        /// null. A value that cannot convert to a string is caught, logged and also gives null.
        /// </summary>
        private string GetPromocodeValueFromParameters(JToken actionParams)
        {
            if (actionParams == null)
            {
                LpLogger.LOG_I("DigitalOrderingModule.GetPromocodeValueFromParameters(): No parameters sent for `ENTER_PROMOCODE` initial action.", null);
                return null;
            }

            try
            {
                var text = actionParams["text"]?.Value<string>();

                return text;
            }
            catch (Exception exception)
            {
                LpLogger.LOG_E("DigitalOrderingModule.GetPromocodeValueFromParameters(): Error during parsing parameters. Exception: " + exception.Message, null);
                return null;
            }
        }

        /// <summary>
        /// Parses "initial-action" block in universal links, for deep link actions.
        /// Returns `true`, if "initial-action" block was successfully parsed, and corresponding action was created.
        /// Returns `false` otherwise.
        /// </summary>
        public bool ParseInitialActionIfNeeded(string urlPath, Dictionary<string, string> queryItems)
        {
            // Unlike the register-response path, this one ignores urlPath and any action name. Any
            // non-empty "promocode" query item creates the action.
            string promocodeValue = ParsePromocodeParameter(queryItems);

            if (promocodeValue.IsNullOrEmpty())
            {
                return false;
            }

            LpLogger.LOG_I("PromocodeModule.ParseInitialActionIfNeeded(): \"ENTER_PROMOCODE\" action was parsed. Proceeding to create send promocode action on main screen.", null);

            Controller.CreateSendPromocodeInitialAction(promocodeValue);

            return true;
        }

        /// <summary>
        /// A null or empty dictionary, or one without a "promocode" key, gives null. A present key
        /// returns its value unchanged, possibly empty, and the caller then rejects an empty value.
        /// </summary>
        private static string ParsePromocodeParameter(Dictionary<string, string> queryItems)
        {
            if (queryItems.IsNullOrEmpty())
            {
                LpLogger.LOG_I("PromocodeModule.ParsePromocodeParameter(): no queryItems received in universal link.", null);
                return null;
            }

            var parameterFound = queryItems.TryGetValue("promocode", out var promocodeValue);

            if (!parameterFound)
            {
                LpLogger.LOG_I("PromocodeModule.ParsePromocodeParameter(): no promocode parameter value received in \"ENTER_PROMOCODE\" action query items.", null);
            }

            return parameterFound ? promocodeValue : null;
        }
    }
}
