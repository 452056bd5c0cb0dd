/*
 * Handles feedback: it keeps feedback-form cards from content updates, takes the ask-feedback text
 * from partner info, and exchanges feedback data with the server during sync. On a sync request it
 * writes queued feedback records and the guest's app-store rating answer. On the response it
 * clears those records, reads the last sales outlet, adds a feedback message when none is queued,
 * and may ask the guest to rate the app. IsNeedToWaitSuccessSync links the two halves: it is set
 * while the rating answer is written, and it makes the response record that answer as sent in
 * device preferences. The response handler calls Save only when it read something.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Feedback.Model;
using SyveTor.Messages;
using SyveTor.Messages.Model;
using SyveTor.Messages.Model.ServerMessages;
using SyveTor.Partner;
using SyveTor.Texts;
using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Feedback
{
    /// <summary>
    /// Implements the card, partner-info and sync handler interfaces, and keeps all of its state in
    /// Model.
    /// </summary>
    public class FeedbackModule : ControllableModule<FeedbackModule, FeedbackModel, FeedbackController, IFeedbackFrontend>,
        ICardHandler, IPartnerInfoHandler, ISyncHandler
    {
        #region -------------------- OVERRIDED METHODS --------------------

        public FeedbackModule(IOrderDetails orderDatails) { OrderDetails = orderDatails; }

        /// <summary>
        /// Only type "feedback-form" is parsed. Any other type returns null and leaves the model
        /// unchanged. A parsed card replaces or joins Model.FeedbackCards through
        /// ListUtils.SwapOrAddCard.
        /// </summary>
        public Card UpdateCard(XElement element, string type)
        {
            Card card = null;

            if (type == "feedback-form")
            {
                var feedbackCard = FeedbackCard.Create(element);
                ListUtils.SwapOrAddCard(Model.FeedbackCards, feedbackCard);
                card = feedbackCard;
            }

            return card;
        }

        /// <summary>
        /// Removes every feedback card with that id. An unknown id leaves the list as is.
        /// </summary>
        public void RemoveCard(int id)
        {
            Model.FeedbackCards.RemoveAll(c => c.Id == id);
        }

        public IList<Card> GetCards()
        {
            // Returns a new list, so adding to or removing from the result does not change
            // Model.FeedbackCards.
            var cards = new List<Card>();
            cards.AddRange(Model.FeedbackCards);
            return cards;
        }

        #endregion

        #region -------------------- UTILITY METHODS --------------------

        public string AskFeedbackText { get { return Model.AskFeedbackText; } }

        public FeedbackRecord FeedbackRemainder { get { return Model.FeedbackRemainder; } }

        /// <summary>
        /// Returns false only when no reminder is stored. A reminder older than the limit is
        /// cleared and the model saved, so the next read returns false.
        /// </summary>
        public bool ShouldShowFeedbackReminder
        {
            get
            {
                if (FeedbackRemainder == null)
                    return false;

                // Elapsed milliseconds, taking the server clock against the record's own creation
                // stamp.
                var remainderTimeESlapsed = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) - FeedbackRemainder.CreationTimestamp;
                var threeHoursMilis = 60 * 60 * 6 * 1000;

                if (remainderTimeESlapsed > threeHoursMilis)
                {
                    Model.FeedbackRemainder = null;
                    Save();
                }

                return true;
            }
        }

        public int LastOutletId { get { return Model.LastOutletId; } }

        /// <summary>
        /// Set by ProceedWithSyncRequest when the rating answer is written. ProceedWithSyncResponse
        /// reads it to store in preferences that the answer went out.
        /// </summary>
        public bool IsNeedToWaitSuccessSync;
        public IOrderDetails OrderDetails;

        /// <summary>
        /// Queues a record for the next sync request. ProceedWithSyncResponse empties the whole
        /// queue.
        /// </summary>
        internal void AddFeedbackRecord(FeedbackRecord feedbackRecord)
        {
            Model.FeedbackRecords.Add(feedbackRecord);
        }

        public int MinimalRatingAfterBCWithoutComment = 4;

        #endregion

        #region -------------------- PARTNER INFO --------------------

        /// <summary>
        /// Replaces the fallback text used for feedback messages that arrive without their own
        /// text.
        /// </summary>
        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            Model.AskFeedbackText = element.GetCData("text-leave-feedback-after-bc-validation");
        }

        #endregion

        #region -------------------- SYNC MANAGEMENT --------------------

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // Personal and background syncs carry no feedback data, so nothing is written if
            // either flag is set.
            if (syncType.HasFlag(SyncType.Personal) || syncType.HasFlag(SyncType.Background))
                return;

            // Writes one feedback-record element per queued record. With an empty queue the
            // feedback-records wrapper is left out.
            if (Model.FeedbackRecords.Count > 0)
            {
                writer.WriteStartElement("feedback-records");
                foreach (var rec in Model.FeedbackRecords)
                {
                    writer.WriteStartElement("feedback-record");
                    writer.WriteAttributeString("type", rec.Type.GetFeedbackRecordType());
                    writer.WriteAttributeString("timestamp", rec.CreationTimestamp.ToString());
                    // The coupon id is written only when it is positive.
                    if (rec.ClientCouponId > 0)
                    {
                        writer.WriteAttributeString("client-coupon-id", rec.ClientCouponId.ToString());
                    }
                    // A record is tied either to an order or to a sales outlet. With OrderId 0,
                    // the sales-outlet-id attribute is written instead.
                    if (rec.OrderId > 0)
                    {
                        writer.WriteAttributeString("order-id", rec.OrderId.ToString());
                    }
                    else
                    {
                        writer.WriteAttributeString("sales-outlet-id", rec.SalesOutletId.ToString());
                    }
                    writer.WriteAttributeString("grade", rec.Rating.ToString());
                    // The comment is written as CDATA, so markup characters in guest text need no
                    // escaping.
                    writer.WriteCData(rec.Comment);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // Later is never sent, because GetFeedbackType returns null for it. Once the
            // preference marks an answer as sent, the answer is not written again.
            if (Model.RateAppOnMarketAnswer != RateAppOnMarketAnswerType.Later && !ModulePreferences.IsSaveRequestedRateAppFromUser) 
            {
                IsNeedToWaitSuccessSync = true;

                writer.WriteStartElement("user-changed-feedback-to-market-about-app-status");
                writer.WriteAttributeString("value", Model.RateAppOnMarketAnswer.GetFeedbackType());
                writer.WriteEndElement();
            }
        }

        public void ProceedWithSyncResponse(XElement rootElement)
        {
            bool someDataChanged = false;

            // Queued records are dropped on every response. LastOutletId is reset to 0 and changes
            // only if the response has a last-sales-outlet element with an id.
            Model.FeedbackRecords = new List<FeedbackRecord>();
            Model.LastOutletId = 0;

            if (rootElement.Contains("last-sales-outlet"))
            {
                var attribute = rootElement.GetElement("last-sales-outlet").Attribute("id");
                if (attribute != null)
                {
                    Model.LastOutletId = Convert.ToInt32(attribute.Value);
                    someDataChanged = true;
                }
            }

            if (rootElement.Contains("messages"))
            {
                var messageElements = rootElement.GetElementsList("messages", "message");
                foreach (var messageElement in messageElements)
                {
                    if (messageElement.GetAttributeValue("type") == "feedback-form")
                    {
                        var text = messageElement.Value;
                        // A missing client-coupon-id or order-id becomes 0, which the sync request
                        // treats as absent. A missing expiration also stays 0.
                        var clientCouponId = messageElement.GetAttributeValue("client-coupon-id") != null
                            ? Convert.ToInt64(messageElement.GetAttributeValue("client-coupon-id"))
                            : 0;
                        var orderId = messageElement.GetAttributeValue("order-id") != null
                            ? Convert.ToInt32(messageElement.GetAttributeValue("order-id"))
                            : 0;
                        var expireTimestamp = 0L;
                        if (messageElement.Attribute("expiration-timestamp") != null)
                        {
                            expireTimestamp = Convert.ToInt64(messageElement.GetAttributeValue("expiration-timestamp"));
                        }

                        // Blank message text falls back to the ask-feedback text from partner
                        // info.
                        var message = string.IsNullOrWhiteSpace(text) ? Model.AskFeedbackText : text;
                        var feedbackRecord = new FeedbackRecord
                        {
                            Text = message,
                            ClientCouponId = clientCouponId,
                            OrderId = orderId,
                            Type = messageElement.GetAttributeValue("feedback-type").ParseFeedbackType()
                        };
                        var feedbackMessage = new FeedbackMessage(message, expireTimestamp, feedbackRecord)
                        {
                            ScreenRestriction = ApplicationScreenType.Feedback,
                        };
                        // Only one FeedbackMessage is kept in the message list. Further feedback
                        // forms are skipped while one is present, though someDataChanged is still
                        // set.
                        if (!MessagesModule.Instance.Messages.Any(m => m is FeedbackMessage))
                            MessagesModule.Instance.AddMessage(feedbackMessage);
                        someDataChanged = true;
                    }
                }
            }

            if (rootElement.Contains("show-leave-comment-in-app-store-messagebox"))
            {
                // The flag is read from the tag's value and stored even when it is false.
                Model.AskToLeaveMarketFeedback = Convert.ToBoolean(rootElement.GetAttributeValueTag("show-leave-comment-in-app-store-messagebox"));
                someDataChanged = true;
                // Asked until the guest agrees or says not to ask again.
                if (Model.AskToLeaveMarketFeedback && Model.RateAppOnMarketAnswer == RateAppOnMarketAnswerType.Later)
                    Core.Messages.MessagesConstructor.CreateAskToRateAppOnMarketMessage();
            }

            // A response that arrives after the answer was written marks it as sent, so later
            // requests skip it.
            if (IsNeedToWaitSuccessSync)
            {
                ModulePreferences.IsSaveRequestedRateAppFromUser = true;
            }

            if (someDataChanged)
                Save();
        }

        #endregion
    }

    /// <summary>
    /// Keeps per-device flags in Xamarin.Essentials preferences, under keys prefixed with
    /// "ModulePreferences_".
    /// </summary>
    public class ModulePreferences
    {
        private static string MakeUniqueName(string preferenceName)
        {
            return "ModulePreferences_" + preferenceName;
        }

        /// <summary>
        /// When the platform is unknown, the getter reports false and the setter stores nothing. On
        /// such a platform the rating answer is therefore written on every qualifying sync.
        /// </summary>
        public static bool IsSaveRequestedRateAppFromUser
        {
            get
            {
                if (Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.Unknown)
                    return false;

                return Xamarin.Essentials.Preferences.Get(MakeUniqueName(nameof(IsSaveRequestedRateAppFromUser)), false);
            }
            set
            {
                if (Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.Unknown)
                    return;

                Xamarin.Essentials.Preferences.Set(MakeUniqueName(nameof(IsSaveRequestedRateAppFromUser)), value);
            }
        }
    }
}
