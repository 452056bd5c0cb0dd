/*
 * Keeps the tiered loyalty state current and answers UI questions about it. Sync responses update
 * progress values and the level, queue a level-up message when the new level's order is higher,
 * and raise a one-shot update flag. Partner info responses switch V2 on or off, and content
 * updates create or clear the single card. During sync requests, V2 tier data is fetched in the
 * background when the feature is active and enabled. Sync, partner-info and progress updates call
 * Save after changing the model.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Logger;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using System.Xml.Linq;
using SyveTor.Partner;
using System.Linq;
using SyveTor.Core.Tasks;
using SyveTor.Core;
using System.Collections.ObjectModel;
using SyveTor.TieredLoyalty.Model;
using SyveTor.Messages;
using System.Xml;
using System.Threading.Tasks;
using SyveTor.Texts;
using SyveTor.Core.Sync;

namespace SyveTor.TieredLoyalty
{
    public class TieredLoyaltyModule : BaseModule<TieredLoyaltyModule, TieredLoyaltyModel>, ISyncHandler, ICardHandler, IPartnerInfoHandler
    {
        /// <summary>
        /// Raised when progress or the level changes in a sync response, and cleared by the
        /// IsShouldUpdateInfo getter.
        /// </summary>
        private bool _isShouldUpdateInfo;

        public int CurrentValue { get { return Model.CurrentValue; } }
        /// <summary>
        /// Never returns null, so callers can show the result directly.
        /// </summary>
        public string ToNextLevelDescription { get { return Model.ToNextLevelDescription == null ? "" : Model.ToNextLevelDescription; } }
        public int ToNextLevelRemaining { get { return Model.ToNextLevelRemaining; } }
        public TieredLoyaltyCard Card { get { return Model.Card; } }
        /// <summary>
        /// The module counts as enabled only while a card is held. UpdateCard can set the card to
        /// null for a V2 card on Android when V2 is off.
        /// </summary>
        public override bool Enabled { get { return Model.Card != null; } }
        public bool IsTieredLoyaltyV2Enabled { get { return Model.IsTieredLoyaltyV2Enabled;  } }


        /// <summary>
        /// Wraps the card's list without copying it, so the view follows later ParseLevels calls.
        /// With no card it returns an empty collection.
        /// </summary>
        public ReadOnlyCollection<Level> Levels
        {
            get
            {
                if (Card != null)
                {
                    return new ReadOnlyCollection<Level>(Model.Card.Levels);
                }
                else
                {
                    return new ReadOnlyCollection<Level>(new List<Level>());
                }
            }
        }

        public bool IsShouldUpdateInfo
        {
            get
            {
                //if there is at least one message in the stack, the user should see it first. Saving the state of isShouldUpdateInfo for later use.
                if (MessagesModule.Instance.GetMessageInQueue() != null) return false;
                else
                {
                    // Reading the flag consumes it, so each change is reported once. While a
                    // message is queued, the flag stays set.
                    var isUpdate = _isShouldUpdateInfo;
                    _isShouldUpdateInfo = false;
                    return isUpdate;
                }
            }
        }

        /// <summary>
        /// Starts at -1, so the first sync response with a non-negative value raises the update
        /// flag. The value lives only in memory, not in the saved model.
        /// </summary>
        private int _lastCurrentValue = -1;




        /// <summary>
        /// Scales progress within the current level to the bar width. Example: a level requires
        /// 100, the current value is 150 and 50 remain, so passed is 50 and total is 100; a
        /// 200-wide bar gets 50*200/100 = 100. Integer division truncates. A zero total gives a
        /// full bar, a value below the level's requirement is clamped to 0, and no current level
        /// gives 0.
        /// </summary>
        public int GetProgressBarWidth(int maxWidthProgressBar)
        {
            var currentLevel = GetCurrentLevel();
            if (currentLevel != null)
            {
                var totalToGo = ToNextLevelRemaining;
                var passed = CurrentValue - currentLevel.RequiredValue;
                var total = totalToGo + passed;
                if (total == 0) return maxWidthProgressBar;
                var width = (passed * maxWidthProgressBar) / total;
                return Math.Max(0, width);
            }
            return 0;
        }

        public Level GetCurrentLevel()
        {
            // Matches by Id, not by position. Returns null when there is no card or the stored id
            // isn't in the list.
            return Model.Card?.Levels?.FirstOrDefault(l => l.Id == Model.CurrentLevelId);
        }

        /// <summary>
        /// Returns null when there is no V2 data or no tier is flagged as current.
        /// </summary>
        public int? GetCurrentGrade()
        {
            var modelCurrentTier = Model.TierV2Data?.Tiers.FirstOrDefault(tier => tier.IsCurrentLevel);
            return modelCurrentTier?.Grade;
        }

        public TieredLoyaltyV2Data.Tier GetCurrentTier()
        {
            return Model.TierV2Data?.Tiers.FirstOrDefault(tier => tier.IsCurrentLevel);
        }

        /// <summary>
        /// Picks the title of the lowest present grade above the user's grade. Example: grades
        /// [3,1,2] with current grade 2 give grade 3. If no grade is higher, FirstOrDefault yields
        /// 0, which is taken as not found, and the highest present grade is used instead; an empty
        /// list stays at 0. Returns an empty string when the current grade is unknown or the chosen
        /// grade isn't among the V2 tiers.
        /// </summary>
        private string GetRequiredTierNameForPresentGrades(List<int> presentGrades)
        {
            var sortedGrades = presentGrades.OrderBy(grade => grade).ToList();

            var currentGrade = GetCurrentGrade();

            if (currentGrade == null)
            {
                LpLogger.LOG_W($"Can't get current tier grade! Something is wrong with TieredLoyaltyV2 settings.");
                return String.Empty;
            }

            var requiredGrade = sortedGrades.FirstOrDefault(grade => grade > currentGrade);

            // TierV2Data is non-null here because a current grade was found in it.
            var allAvailableGrades = Model.TierV2Data.Tiers.Select(tier => tier.Grade).ToList();

            if (requiredGrade == 0)
            {
                LpLogger.LOG_I($"There is no grade larger then current user grade. Returning largest availble grade for gift.");
                requiredGrade = sortedGrades.LastOrDefault();
            }

            if (!allAvailableGrades.Contains(requiredGrade))
            {
                LpLogger.LOG_W($"Required Grade is {requiredGrade}, but all current available grades are {allAvailableGrades}. Something is wrong with TieredLoyaltyV2 settings.");
                return String.Empty;
            }

            return Model.TierV2Data.Tiers.FirstOrDefault(tier => tier.Grade == requiredGrade)?.Title ?? String.Empty;
        }


        public string GetActionButtonTextForLockedCard(List<int> presentGrades)
        {
            var requiredTierName = GetRequiredTierNameForPresentGrades(presentGrades);

            // The tier name is passed as the format's first argument and may be empty.
            return String.Format(I18N.TIERED_LOYALTY_ITEM_LEVEL_MESSAGE, requiredTierName);
        }

        /// <summary>
        /// Writes nothing to the writer. When the V2 feature is active and enabled, it starts the
        /// V2 request on a background task that isn't awaited, then refreshes the main screen once
        /// the request finishes.
        /// </summary>
        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {            
            string feature = _tieredLoyaltyV2Feature;

            if (Engine.Instance.IsFeatureActive(feature) && Model.IsTieredLoyaltyV2Enabled)
            {
                System.Threading.Tasks.Task.Run(async () => {
                    await new LpTask<TieredLoyaltyV2Response>().ExecuteAsync(new TieredLoyaltyV2Request());

                    MessagesModule.Instance.Controller.UpdateMainScreen();
                });
            }
            
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            // Nothing changes, and nothing is saved, unless the response has a
            // tiered-loyalty-state element.
            var xmlTieredLoyaltyState = element.GetElement("tiered-loyalty-state");

            if (xmlTieredLoyaltyState != null)
            {
                // Read from the response root, not from the state element; a response without
                // "next-level-condition" keeps the stored values.
                var simpleCondition = element.GetElement("next-level-condition")?.GetElement("simple-condition");
                if (simpleCondition != null)
                {
                    Model.ToNextLevelRemaining = Convert.ToInt32(simpleCondition.GetAttributeValue("to-next-level-amount"));
                    Model.CurrentValue = Convert.ToInt32(simpleCondition.GetAttributeValue("current-value"));
                }

                var currentLevelId = Convert.ToInt32(xmlTieredLoyaltyState.GetAttributeValue("current-level-id"));

                // Overwritten from the response root on every response that carries a state
                // element.
                Model.ToNextLevelDescription = element.GetCData("to-next-level-description");

                // Raises the update flag only when the value differs from the last one seen in
                // this session.
                if (_lastCurrentValue != Model.CurrentValue)
                {
                    _isShouldUpdateInfo = true;
                    _lastCurrentValue = Model.CurrentValue;
                }


                // Level-ups are shown only for new levels with an order greater than the current one
                if (currentLevelId != Model.CurrentLevelId)
                {
                    // The incoming level is looked up before CurrentLevelId changes, so
                    // GetCurrentLevel still returns the previous level. A stored id of 0 or less,
                    // as on first sync, never shows a message. A comparison with a null order is
                    // false, so an unknown level doesn't show one either.
                    var newLevel = Levels.FirstOrDefault(l => l.Id == currentLevelId);
                    var oldOrder = newLevel?.Order;
                    var newOrder = GetCurrentLevel()?.Order;

                    if (oldOrder > newOrder && Model.CurrentLevelId > 0)
                    {
                        var levelUpMessage = new TieredLoyaltyMessage(newLevel.Name);
                        MessagesModule.Instance.AddMessage(levelUpMessage);
                    }

                    // The id is stored and the flag raised on any change, including a move to a
                    // lower level.
                    Model.CurrentLevelId = currentLevelId;
                    _isShouldUpdateInfo = true;
                }

                Save();
            }
        }

        /// <summary>
        /// Handles both tiered card types. For V2 cards, Create can return null, which clears the
        /// stored card. Any other type leaves the model untouched and returns null.
        /// </summary>
        public Card UpdateCard(XElement element, String type)
        {
            Card res = null;
            if (type == "tiered-loyalty-card" || type == "tiered-loyalty-v2-card")
            {
                var isTieredLoyaltyV2Card = type == "tiered-loyalty-v2-card";
                Model.Card = TieredLoyaltyCard.Create(element, isTieredLoyaltyV2Card);
                res = Model.Card;
            }
            return res;
        }

        public void RemoveCard(int id)
        {
            if (Model.Card != null && Model.Card.Id == id)
            {
                Model.Card = null;
            }
        }

        public IList<Card> GetCards()
        {
            var list = new List<Card>();

            if (Model.Card != null)
            {
                list.Add(Model.Card);
            }

            return list;
        }

        /// <summary>
        /// Counts the levels before the one with the current id. Because levels are sorted by
        /// Order, this is the level's rank; it equals the level count when the id isn't found. A
        /// card must be set.
        /// </summary>
        public int GetCurrentLevelIndex()
        {
            return Card.Levels.TakeWhile(l => Model.CurrentLevelId != l.Id).Count();
        }

        public String LevelNamePrefix
        {
            get
            {
                return Card?.PreviewText;
            }
        }

        /// <summary>
        /// V2 stays off unless the feature is active and the response has a tiered-loyalty element;
        /// a missing enabled attribute also means off. Convert.ToBoolean accepts only true or false
        /// text, in any case, and throws a FormatException on anything else.
        /// </summary>
        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            if (!Engine.Instance.IsFeatureActive(_tieredLoyaltyV2Feature) || 
                !element.Contains("tiered-loyalty"))
            {
                
                Model.IsTieredLoyaltyV2Enabled = false;
                Save();

                return;
            }
                

            XElement tieredLoyaltyElement = element.GetElement("tiered-loyalty");

            if (tieredLoyaltyElement.Attribute("enabled") != null)
            {
                var isEnabled = Convert.ToBoolean(tieredLoyaltyElement.GetAttributeValue("enabled"));

                Model.IsTieredLoyaltyV2Enabled = isEnabled;
            }
            else
            {
                Model.IsTieredLoyaltyV2Enabled = false;
            }

                Save();
        }

        public void UpdateLastProgressSaved(float value)
        {
            Model.LastProgressSaved = value;
            Save();
        }

        private string _tieredLoyaltyV2Feature = "TIERED_LOYALTY_V2";

        /// <summary>
        /// A card isn't blocked when V2 is off or no current tier is known; otherwise the card
        /// decides from the user's grade.
        /// </summary>
        public bool IsCardBlockedByTieredLoyaltyV2(Card card)
        {
            if (!IsTieredLoyaltyV2Enabled) return false;
            var currentGrade = GetCurrentGrade();
            if (currentGrade == null) return false;

            return !card.IsUnlockedForGrade((int)currentGrade);
        }
    }
}
