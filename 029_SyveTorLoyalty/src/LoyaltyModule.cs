/*
 * Keeps the user's loyalty state (an encrypted points balance, discounts, balances, presents,
 * subscription cards and loyalty cards) and exchanges it with the server during sync.
 * ProceedWithSyncRequest writes points, uses, balances and card data into the outgoing XML and
 * marks a sync as open. ProceedWithSyncResponse reads the reply, merges the server's points with
 * any local change made while the sync was open, replaces discounts and balances when present,
 * applies cards and pending uses, and saves once at the end. Card listing, subscription grouping
 * and present eligibility checks all read the same Model that sync fills.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.Loyalty.Model;
using SyveTor.Loyalty.Tasks;
using SyveTor.Loyalty.Utils;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Texts;

namespace SyveTor.Loyalty
{
    /// <summary>
    /// Serves as the partner-info, sync, card, card-state and URL handler for loyalty, with every
    /// piece of state kept in Model and persisted through Save or SaveAsync.
    /// </summary>
    public class LoyaltyModule :
        ControllableModule<LoyaltyModule, LoyaltyModel, LoyaltyController, ILoyaltyFrontend>,
        IPartnerInfoHandler, ISyncHandler, ICardHandler, ICardChangableState, IUrlOpenHandler
    {
        /// <summary>
        /// OpenUrlHandle asks this opener whether a URL should trigger use of the bonus card.
        /// </summary>
        internal readonly BonusCardUrlOpener BonusCardUrlOpener = new BonusCardUrlOpener();

        /// <summary>
        /// Set when a sync request is written and cleared when its response is handled; while it is
        /// set, SetPointsAmount adds each balance change into _pointsSyncDelta.
        /// </summary>
        private bool _isSyncProcessing;
        /// <summary>
        /// Net local points change made while a sync is open. For example, if the balance goes from
        /// 100 to 80 during a sync, this holds -20. SetPointsFromSync adds it to the server amount
        /// and then resets it to zero.
        /// </summary>
        private int _pointsSyncDelta;

        /// <summary>
        /// Each access wraps the current model list in a new read-only view, so later changes to
        /// the model list show through it.
        /// </summary>
        public ReadOnlyCollection<Discount> Discounts => new ReadOnlyCollection<Discount>(Model.Discounts);
        public ReadOnlyCollection<Present> Presents => new ReadOnlyCollection<Present>(Model.Presents);
        public ReadOnlyCollection<SubscriptionCard> SubscriptionCards => new ReadOnlyCollection<SubscriptionCard>(Model.SubscriptionCards);

        /// <summary>
        /// While true, SetPointsAmount ignores every call, including the one made by
        /// SetPointsFromSync when a sync response arrives.
        /// </summary>
        public bool IsPaymentInProgress { get; set; }

        public BonusCard BonusCard => Model.BonusCard;
        public DiscountCard DiscountCard => Model.DiscountCard;
        public PayWithPointsCard PayWithPointsCard => Model.PayWithPointsCard;
        public DateTime LastPresentValidation => Model.LastPresentValidation;
        public int GiftsForSubscriptionId => Model.GiftsForSubscriptionId;

        public bool HasValidatedBonusCard => Model.UserValidatedBonusCard;

        public bool HasValidatedPresent => Model.UserValidatedPresent;

        public int GetPointsAmount()
        {
            // Points are stored only in encrypted form; a null value reads as a balance of zero.
            return Model.SecurePointsAmount != null ? Utils.Crypto.LpDecryptInt(Model.SecurePointsAmount) : 0;
        }

        public string GetPointsAmountString()
        {
            return Formatter.FormatAmountPoints(GetPointsAmount());
        }

        /// <summary>
        /// NEVER USE 'SetPoints' TO CHANGE POINTS. LOYALTY SYSTEM WILL BE CORRUPTED!
        /// </summary>
        /// <param name="value">New value to save</param>
        /// <param name="withSave">Save after set or not</param>
        [MultiClickProtect]
        public void SetPointsAmount(int value, bool withSave = true)
        {
            // This check comes before any other step, so a blocked call changes neither the
            // controller, the delta nor the stored value.
            if (IsPaymentInProgress)
            {
                LpLogger.LOG_I("OnMakePaymentCompleted in progress. Cancelling points update.");
                return;
            }

            // The old balance is read first because both the delta and the change check compare
            // against it.
            var prevValue = GetPointsAmount();
            if (value != prevValue)
            {
                // The controller is notified only on a real change. The log below still shows the
                // old balance, because the encrypted value is written only after it.
                Controller?.UpdatePoints(value);
                LpLogger.LOG_I("Balance was changed from: " + GetPointsAmount() + " to: " + value);
                // For example, a sync starts at 100 and a purchase sets 70: the delta becomes -30
                // and is reapplied on top of the server amount when the response comes in.
                if (_isSyncProcessing)
                {
                    var delta = value - prevValue;
                    _pointsSyncDelta += delta;
                }
            }
            // The value is stored even when it is unchanged. SetPointsFromSync passes withSave
            // false because ProceedWithSyncResponse saves once at its end.
            Model.SecurePointsAmount = Utils.Crypto.LpEncryptInt(value);
            if (withSave)
                Save();
        }

        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            // The text shown with digital codes is updated only when the element is present;
            // otherwise the earlier text is kept.
            if (element.Contains("digital-code-validations"))
            {
                var digitalCodeValidationElement = element.GetElement("digital-code-validations");
                Model.TextToShowWithDigitalCode = digitalCodeValidationElement.GetCData("text-to-show-with-digital-code");
            }

            // Unlike the digital-code text, the QR prefix resets to an empty string whenever the
            // response has no qr element.
            Model.QrCodePrefix = element.Contains("qr") ? element.Element("qr").Attribute("prefix").Value : "";

            Save();
        }

        /// <summary>
        /// Stores the returned code on the given card whether or not the response reports success,
        /// saves, and hands the whole response back to the caller.
        /// </summary>
        public async Task<BaseLpWebResponse> GetDigitalCodeForQrCodeTask(string qrString, LoyaltyCard loyaltyCard)
        {
            var response = await new LpTask<GetDigitalCodeForQrCodeResponse>().ExecuteAsync(new GetDigitalCodeForQrCodeRequest(qrString));

            loyaltyCard.DigitalCodeForCurrentQrCode = response.Code;
            await SaveAsync();
            return response;
        }

        /// <summary>
        /// Returns the code only for a successful response and null otherwise; the model is saved
        /// in both cases.
        /// </summary>
        public async Task<string> GetDigitalCodeForQrCodeTask(string qrString)
        {
            var response = await new LpTask<GetDigitalCodeForQrCodeResponse>().ExecuteAsync(new GetDigitalCodeForQrCodeRequest(qrString));
            await SaveAsync();
            return response.Ok ? response.Code : null;
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // Because HasFlag is used, any combined value that contains either flag also returns
            // at once, writing nothing and leaving _isSyncProcessing unchanged.
            if (syncType.HasFlag(SyncType.Igrotech) || syncType.HasFlag(SyncType.Iiko))
            {
                return;
            }

            // The flag is set before the points snapshot is written, so any change made after the
            // snapshot goes into _pointsSyncDelta.
            _isSyncProcessing = true;

            writer.WriteStartElement("points");
            writer.WriteAttributeString("amount", GetPointsAmount().ToString());
            writer.WriteEndElement();

            SyncController.WriteUsesElement(writer);

            // The balances element is left out entirely when there are no balances.
            if (Model.Balances.Count > 0)
            {
                writer.WriteStartElement("balances");
                foreach (var balance in Model.Balances)
                {
                    writer.WriteStartElement("balance");
                    writer.WriteAttributeString("id", balance.Id.ToString());
                    writer.WriteAttributeString("value", balance.Value.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // The three card kinds are written in a fixed order: bonus, discount, then
            // pay-with-points.
            SyncController.WriteLoyaltyCardInformation(writer, Model.BonusCard);
            SyncController.WriteLoyaltyCardInformation(writer, Model.DiscountCard);
            SyncController.WriteLoyaltyCardInformation(writer, Model.PayWithPointsCard);
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            Model.LastSyncTimestampServer = Convert.ToInt64(element.GetAttributeValue("current-server-timestamp"));

            // The flag is cleared before SetPointsFromSync, so the SetPointsAmount call inside it
            // does not add the sync result to the delta.
            _isSyncProcessing = false;

            var pointsAmount = Convert.ToInt32(element.GetElement("points").GetAttributeValue("amount"));
            SetPointsFromSync(pointsAmount);

            var startPresentElement = element.GetElement("start-present");
            Model.StartPresentId = Convert.ToInt32(startPresentElement.GetAttributeValue("start-present-id"));
            // When can-use-now is absent, the earlier flag and reason stay as they were. The
            // reason text is replaced only when the flag is false.
            if (startPresentElement.Attribute("can-use-now") != null)
            {
                Model.CanUseStartPresentNow = Convert.ToBoolean(startPresentElement.GetAttributeValue("can-use-now"));
                if (!Model.CanUseStartPresentNow)
                {
                    Model.CantUseStartPresentReason = startPresentElement.Value;
                }
            }

            // Discounts and balances are rebuilt only when their element is present; an absent
            // element keeps the previous lists.
            if (element.Contains("discounts"))
            {
                ParseDiscounts(element);
            }

            if (element.Contains("balances"))
            {
                ParseBalances(element);
            }

            SyncController.ParseAndApplyLoyaltyCards(element);

            // Uses parsed from the response are matched against the locally pending entries in
            // Model.Pendings.
            var pendingResponses = SyncController.ParseUses(element);
            SyncController.ApplyPendingResponses(pendingResponses, Model.Pendings);

            if (element.Contains("user-validated-present"))
            {
                Model.UserValidatedPresent = Convert.ToBoolean(element.GetAttributeValueTag("user-validated-present"));
            }

            if (element.Contains("user-validated-bonuscard"))
            {
                Model.UserValidatedBonusCard = Convert.ToBoolean(element.GetAttributeValueTag("user-validated-bonuscard"));
            }

            if (element.Contains("sections"))
            {
                ParseSubscriptionId(element.GetElement("sections"));
            }

            // One save covers every change made above, including the points set without saving.
            Save();
        }

        private void ParseSubscriptionId(XElement sectionsElement)
        {
            // When the attribute is absent, the previously stored subscription section id is kept.
            if (sectionsElement.GetAttributeValue("gifts-for-subscription-id") != null)
            {
                string subscriptionStr = sectionsElement.GetAttributeValue("gifts-for-subscription-id");
                Model.GiftsForSubscriptionId = Convert.ToInt32(subscriptionStr);
            }
        }

        private void ParseBalances(XElement rootElement)
        {
            // The list is cleared first, so balances left out of the response disappear.
            Model.Balances.Clear();
            var balancesElements = rootElement.GetElementsList("balances", "balance");
            foreach (var balanceElement in balancesElements)
            {
                var idStr = balanceElement.Attribute("id").Value;
                var typeStr = balanceElement.Attribute("type").Value;
                var valueStr = balanceElement.Attribute("value").Value;

                // Balances are replaced as a whole on every sync that contains the element.
                Model.Balances.Add(new Balance(Convert.ToInt32(idStr), Convert.ToInt32(valueStr), typeStr));
            }
        }

        private void ParseDiscounts(XElement rootElement)
        {
            LpLogger.LOG_I("Parsing the discounts. Deleting the ones that were saved before.");
            Model.Discounts.Clear();
            var discountsElements = rootElement.GetElementsList("discounts", "discount");
            foreach (var discountElement in discountsElements)
            {
                var idStr = discountElement.Attribute("id").Value;
                var typeStr = discountElement.Attribute("type").Value;
                // Commas are changed to dots before parsing with the invariant culture, so both
                // "12,5" and "12.5" become 12.5.
                var valueStr = discountElement.Attribute("value").Value.Replace(",", ".");
                var taxedStr = discountElement.Attribute("taxed").Value;
                // A missing to-whole-order attribute gives null, which Convert.ToBoolean turns
                // into false.
                var isTotalStr = discountElement.Attribute("to-whole-order")?.Value;
                var orderingType = discountElement.Attribute("ordering-type")?.Value ?? string.Empty;
                Present.OrderingTypes? orderingTypes;
                // Any ordering-type value other than the three known strings, including an empty
                // one, gives null.
                switch (orderingType)
                {
                    case "only-loyalty":
                        orderingTypes = Present.OrderingTypes.OnlyLoyalty;
                        break;
                    case "only-digital-ordering":
                        orderingTypes = Present.OrderingTypes.OnlyDigitalOrdering;
                        break;
                    case "all":
                        orderingTypes = Present.OrderingTypes.All;
                        break;
                    default:
                        orderingTypes = null;
                        break;
                }

                // Only the type string "percent" selects a percentage discount; any other type
                // becomes an amount discount.
                Model.Discounts.Add(new Discount(Convert.ToInt32(idStr),
                    Convert.ToDecimal(valueStr, CultureInfo.InvariantCulture),
                    typeStr == "percent" ? Discount.DiscountType.Percent : Discount.DiscountType.Amount,
                    Convert.ToBoolean(taxedStr), Convert.ToBoolean(isTotalStr), orderingTypes));
            }

            var idsOut = Model.Discounts.Select(discount => discount.Id).ToArray();
            LpLogger.LOG_I("Discounts saved IDs: " + string.Join(", ", idsOut));
        }

        private void SetPointsFromSync(int pointsAmount)
        {
            // For example, the server reports 100 and the local delta is -30, so 70 is stored. The
            // warning is logged only when the result differs from the current balance and the
            // delta is positive.
            var lpoints = pointsAmount + _pointsSyncDelta;
            var currentPoints = GetPointsAmount();

            if (lpoints != currentPoints && _pointsSyncDelta > 0)
            {
                LpLogger.LOG_W($"change points amount during sync! from sync: {pointsAmount} | " +
                               $"current: {currentPoints} delta: {_pointsSyncDelta}");
            }
            // The delta is reset before the set call. If a payment is in progress, that call does
            // nothing and the local change is not reapplied later.
            _pointsSyncDelta = 0;
            SetPointsAmount(lpoints, false);
        }

        public bool IsOfflineTooLong()
        {
            //Two weeks
            return (LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) - Model.LastSyncTimestampServer) > 1209600000;
        }

        /// <summary>
        /// Only the "present" type is handled; any other type returns null and leaves the model
        /// unchanged.
        /// </summary>
        public Card UpdateCard(XElement element, string type)
        {
            Card card = null;
            if (type == "present")
            {
                var present = Present.Create(element);
                Model.Presents.SwapOrAddCard(present);
                card = present;
            }
            return card;
        }

        public Present GetStartPresent()
        {
            // Returns null when no stored present has the start-present id.
            return Model.Presents.FirstOrDefault(arg => arg.Id == Model.StartPresentId);
        }

        public void RemoveCard(int id)
        {
            // Only the plain present list is affected; presents held inside subscription cards are
            // removed through RemoveSubscriptionCard.
            Model.Presents.RemoveAll(c => c.Id == id);
        }

        public void RemoveSubscriptionCard(int id)
        {
            foreach (var presentsCard in Model.SubscriptionCards)
            {
                presentsCard.Presents.RemoveAll(c => c.Id == id);
            }
        }

        public bool CanUseStartPresent(int presentId, out string errorReason)
        {
            // Only the start present can be blocked here; any other id always passes with a null
            // reason.
            if (presentId == Model.StartPresentId && !Model.CanUseStartPresentNow)
            {
                errorReason = Model.CantUseStartPresentReason;
                LpLogger.LOG_W("Can't use present now: " + errorReason);
                return false;
            }

            errorReason = null;
            return true;
        }

        public IList<Card> GetCards()
        {
            // The list is built in a fixed order: bonus, pay-with-points and discount cards, then
            // every present.
            var cards = new List<Card>();

            if (Model.BonusCard != null)
                cards.Add(Model.BonusCard);

            if (Model.PayWithPointsCard != null)
                cards.Add(Model.PayWithPointsCard);

            if (Model.DiscountCard != null)
                cards.Add(Model.DiscountCard);

            if (Model.Presents != null)
                cards.AddRange(Model.Presents.ToArray());

            if (PartnerModule.Instance.IsSubscriptionEnabled())
            {
                // Subscription cards are rebuilt and appended only when at least one present has
                // use conditions.
                if (Presents.ToArray().Where(p => p.IsUseConditions).ToList().Count > 0)
                {
                    cards.AddRange(GetSubscriptionCards().ToArray());
                }

                // Every card in the list whose Id matches a present inside a subscription card is
                // then removed, so those presents appear only inside their grouped card.
                if (Model.SubscriptionCards != null)
                {
                    var presentsIds = GetPresentsIdsFromCurrentSubscriptionCards();
                    foreach (int presentId in presentsIds)
                    {
                        cards.RemoveAll(p => p.Id == presentId);
                    }
                }
            }

            return cards;
        }

        public List<SubscriptionCard> GetSubscriptionCards()
        {
            var subscriptions = new List<SubscriptionCard>();

            // The model list is cleared before the id check, so an invalid id leaves the model
            // with no subscription cards.
            Model.SubscriptionCards.Clear();

            if (GiftsForSubscriptionId <= 0)
            {
                LpLogger.LOG_W("Can't find SubscriptionCards, because incorrect gifts-for-subscription-id");
                return subscriptions;
            }

            // Shown presents with use conditions are grouped by preview text and short
            // description. For example, three such presents with matching texts form one group of
            // three.
            var subscriptionGroups = Presents
                .Where(p => p.IsUseConditions && p.State == Card.States.Shown)
                .ToList()
                .GroupBy(p => new { p.PreviewText, p.ShortDescription })
                .Select(grp => grp.ToList())
                .ToList();

            foreach (var presents in subscriptionGroups)
            {
                // A group is never empty, so its first present always exists; only that present's
                // section is checked against the subscription section id.
                if (presents.FirstOrDefault().SectionId == GiftsForSubscriptionId)
                {
                    subscriptions.Add(new SubscriptionCard(presents));
                }
            }

            foreach (var subscription in subscriptions)
            {
                Model.SubscriptionCards.SwapOrAddCard(subscription);
            }
            return subscriptions;
        }

        private List<int> GetPresentsIdsFromCurrentSubscriptionCards()
        {
            var presentsIds = new List<int>();
            // Reads the model's current subscription cards, which GetCards rebuilds just before
            // calling this when presents have use conditions.
            foreach (var subscriptionCard in SubscriptionCards)
            {
                foreach (var present in subscriptionCard.Presents)
                {
                    presentsIds.Add(present.Id);
                }
            }

            return presentsIds;
        }

        public List<int> GetPresentsIdsFromCurrentSubscriptionCard(SubscriptionCard subCard)
        {
            var presentsIds = new List<int>();

            foreach (var present in subCard.Presents)
            {
                presentsIds.Add(present.Id);
            }

            return presentsIds;
        }

        public void OnChangedState(Card card, XElement element, Card.States state)
        {
            // Only presents take the from/to information from the element; other card types are
            // left as they are.
            if (card is Present present)
                present.ApplyFromToInformation(element);
        }

        public void OpenUrl(string url, bool openInFullBrowser)
        {
            // do nothing
        }

        public bool OpenUrlHandle(string url, bool openInFullBrowser)
        {
            LpLogger.LOG_I("Call OpenUrlHandle");
            // The URL counts as handled even when no controller is attached to use the card.
            if (BonusCardUrlOpener.IsHandleOpenUrl(url, openInFullBrowser))
            {
                Controller?.UseBonusCard(BonusCard);
                return true;
            }
            return false;
        }

        public bool IsPointsEnough(decimal pointsToSpend)
        {
            // The integer balance is compared directly with the decimal price, so a fractional
            // price needs the next whole point.
            return GetPointsAmount() >= pointsToSpend;
        }

        public bool NeedToShowDigitalCodeForQrOnLoyaltyCardScreen()
        {
            // Requires both the feature flag and non-blank text received from the partner-info
            // response.
            return Engine.Instance.IsFeatureActive("DIGITAL_CODE_FOR_QR_CODE") && !string.IsNullOrWhiteSpace(Model.TextToShowWithDigitalCode);
        }

        /// <summary>
        /// True when the present with this id is unknown or cannot be got now.
        /// </summary>
        public bool EnsureShowCantGetPresentNow(int presentId)
        {
            var present = Model.Presents.FirstOrDefault(p => p.Id == presentId);
            // The error text is discarded; callers needing it call CanGetPresentNow directly.
            return present == null || !CanGetPresentNow(present, out _);
        }

        public bool CanGetPresentNow(Present present, out string errorText)
        {
            // The checks run in order and the first failure decides the error text: connectivity,
            // data age, points, validation data, and finally the start-present rule.
            if (Engine.Instance.IsFeatureActive("online-validations") && Engine.Instance.Platform.NoInternetConnection)
            {
                errorText = I18N.INET_REQUIRED_TO_CONTINUE;
                return false;
            }

            // A present with a use-condition begin time needs a sync less than 3600000 ms (one
            // hour) old.
            var isPresentUseConditionTimestampBehind = present.PresentUseConditionEnableIntervalBeginTimestamp > 0 &&
                                                       LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) - Model.LastSyncTimestampServer > 3600000;
            if (IsOfflineTooLong() | isPresentUseConditionTimestampBehind)
            {
                errorText = I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES;
                return false;
            }

            if (GetPointsAmount() < present.GetPriceInPoints())
            {
                LpLogger.LOG_I("Not enough points to validate present. Points: " + GetPointsAmount() + ", PresentPrice: " + present.GetPriceInPoints());
                errorText = I18N.NotEnoughPoints(Formatter.FormatAmountPoints(present.GetPriceInPoints()));
                return false;
            }

            // A digital validation code of "0" is treated the same as missing validation info.
            if (present.ValidationInfo == null || present.DigitalValidationCode == "0")
            {
                LpLogger.LOG_W("Present validation info is null, id = " + present.Id);
                errorText = I18N.FAILED_UP_ALL_TEN_VALIDATION_CODES;

                // A present with no validation data and nothing left to claim is marked hidden,
                // passed to the content module and saved before returning false.
                if (present.AvailableCount <= 0)
                {
                    present.State = Card.States.Hidden;
                    ContentModule.Instance.OnChangeState(present);
                    Save();
                }

                return false;
            }

            // On success CanUseStartPresent sets errorText to null, so a true result always comes
            // with a null error.
            if (!CanUseStartPresent(present.Id, out errorText))
            {
                return false;
            }

            return true;
        }
    }
}
