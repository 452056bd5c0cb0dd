/*
 * Moves loyalty state between the sync XML and LoyaltyModule's model. Incoming data runs through
 * ParseAndApplyLoyaltyCards, which replaces, refreshes or clears each of the three card slots.
 * ParseUses turns the server's verdicts on uses into PendingResponse objects, which
 * ApplyPendingResponses uses to drop matching pendings. Outgoing data is written by
 * WriteLoyaltyCardInformation, which sends a card's id, version, section and validation codes, and
 * by WriteUsesElement, which sends every stored pending. Both directions share the type strings
 * "bonuscard", "discountcard" and "pay-with-points-card". Pendings are tied to server responses by
 * card id and use timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    static class SyncController
    {

        /// <summary>
        /// Returns true when any card slot was set or cleared, which means a full sync is
        /// necessary. A card type whose element is absent is left untouched. An element that fails
        /// to parse yields null, which SetLoyaltyCard treats as removal of the existing card.
        /// </summary>
        internal static bool ParseAndApplyLoyaltyCards(XElement rootElement)
        {
            var fullSyncIsNecessary = false;
            BonusCard parsedBonusCard = null;
            DiscountCard parsedDiscountCard = null;
            PayWithPointsCard parsedPayWithPointsCard = null;

            if (rootElement.Contains("bonuscard"))
            {
                parsedBonusCard = ParseLoyaltyCard(rootElement, "bonuscard") as BonusCard;
                // The |= keeps the result true once any one card reports a change.
                fullSyncIsNecessary |= SetLoyaltyCard(parsedBonusCard, LoyaltyModule.Instance.Model.BonusCard);
            }

            if (rootElement.Contains("discountcard"))
            {
                parsedDiscountCard = ParseLoyaltyCard(rootElement, "discountcard") as DiscountCard;
                fullSyncIsNecessary |= SetLoyaltyCard(parsedDiscountCard, LoyaltyModule.Instance.Model.DiscountCard);
            }
            

            if (rootElement.Contains("pay-with-points-card"))
            {
                parsedPayWithPointsCard = ParseLoyaltyCard(rootElement, "pay-with-points-card") as PayWithPointsCard;
                fullSyncIsNecessary |= SetLoyaltyCard(parsedPayWithPointsCard, LoyaltyModule.Instance.Model.PayWithPointsCard);
                
            }

            return fullSyncIsNecessary;
        }

        /// <summary>
        /// Both null returns false. Matching versions keep the existing object, refresh its
        /// validation infos and return false. A null new card clears the existing card's slot and
        /// returns true. Otherwise the new card is stored and true is returned. For example,
        /// existing version 5 against parsed version 5 keeps the object, while parsed version 6
        /// replaces it.
        /// </summary>
        private static bool SetLoyaltyCard(LoyaltyCard card, LoyaltyCard existingCard)
        {
            if (existingCard == null && card == null)
            {
                return false;
            }

            if (existingCard != null && card != null &&
                existingCard.Version == card.Version)
            {
                // In any case we would like to update validation infos
                existingCard.ValidationInfos = card.ValidationInfos;
                // Infos already held by a pending are stripped from the fresh list, so
                // GetLastValidationInfo will not hand them out again.
                RemoveUsedInPendingsValidationCodes(existingCard);
                return false;
            }

            if (card == null)
            {
                // Exact runtime type comparisons pick which model slot to clear.
                if (existingCard.GetType() == typeof (BonusCard))
                {
                    LoyaltyModule.Instance.Model.BonusCard = null;
                }
                else if (existingCard.GetType() == typeof (DiscountCard))
                {
                    LoyaltyModule.Instance.Model.DiscountCard = null;
                }
                else if (existingCard.GetType() == typeof (PayWithPointsCard))
                {
                    LoyaltyModule.Instance.Model.PayWithPointsCard = null;
                }
                return true;
            }

            if (card.GetType() == typeof(BonusCard))
            {
                LoyaltyModule.Instance.Model.BonusCard = card as BonusCard;
            }
            else if (card.GetType() == typeof(DiscountCard))
            {
                LoyaltyModule.Instance.Model.DiscountCard = card as DiscountCard;
            }
            else if (card.GetType() == typeof(PayWithPointsCard))
            {
                LoyaltyModule.Instance.Model.PayWithPointsCard = card as PayWithPointsCard;
            }
            return true;
        }

        /// <summary>
        /// Iterates over copies of both lists so the card's own list can be changed inside the
        /// loop. Matching uses ValidationInformation.Equals against each pending's info.
        /// </summary>
        private static void RemoveUsedInPendingsValidationCodes(LoyaltyCard loyaltyCard)
        {
            lock (LoyaltyModule.Instance)
            {
                var pendings = new List<Pending>(LoyaltyModule.Instance.Model.Pendings);
                var pendingInfos = new List<ValidationInformation>(loyaltyCard.ValidationInfos);
                foreach (var validationInformation in pendingInfos)
                {
                    if (pendings.Any(pending => validationInformation.Equals(pending.ValidationInfo)))
                    {
                        loyaltyCard.ValidationInfos.Remove(validationInformation);
                    }
                }
            }
        }


        /// <summary>
        /// All or nothing: one use with an unknown type or a bad attribute makes the method log the
        /// error and return null instead of a partial list.
        /// </summary>
        internal static List<PendingResponse> ParseUses(XElement rootElement)
        {
            try
            {
                var result = new List<PendingResponse>();
                foreach (var useElement in rootElement.GetElementsList("uses", "use"))
                {
                    PendingType pendingType;
                
                    switch (useElement.GetAttributeValue("type"))
                    {
                        case "present":
                            pendingType = PendingType.Present;
                            break;
                        case "bonuscard":
                            pendingType = PendingType.BonusCard;
                            break;
                        case "discountcard":
                            pendingType = PendingType.DiscountCard;
                            break;
                        case "pay-with-points-card":
                            pendingType = PendingType.PayWithPointsCard;
                            break;
                        default:
                            throw new Exception("Unknown pending type");
                    }

                    var cardId = Convert.ToInt32(useElement.GetAttributeValue("card-id"));
                    var isAccepted = Convert.ToBoolean(useElement.GetAttributeValue("accepted"));
                    // Matched against Pending.UseTimestamp in ApplyPendingResponses. It echoes the
                    // timestamp attribute that WriteUsesElement sends.
                    var clientTimeStamp = Convert.ToInt64(useElement.GetAttributeValue("client-timestamp"));
                    // The error cause is optional and is null when the element is absent.
                    var errorDescription = useElement.Contains("error-cause") ? useElement.GetCData("error-cause") : null;


                    result.Add(new PendingResponse(pendingType, cardId, isAccepted, clientTimeStamp, errorDescription));
                }
                return result;
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("Cant parse pendings element", e);
                return null;
            }
        }

        /// <summary>
        /// Reads the attributes every card has, then the fields specific to its type. An unknown
        /// value leaves the card null. Any exception is logged and null is returned, which the
        /// caller treats as removal.
        /// </summary>
        static LoyaltyCard ParseLoyaltyCard(XElement rootElement, string value)
        {
            try
            {
                var cardElement = rootElement.GetElement(value);

                var cardId = int.Parse(cardElement.GetAttributeValue("card-id"));
                var cardVersion = long.Parse(cardElement.GetAttributeValue("version"));
                var cardSectionId = int.Parse(cardElement.GetAttributeValue("section-id"));
                var priority = Convert.ToInt32(cardElement.GetAttributeValueTag("priority"));
                var previewText = cardElement.GetCData("previewtext");
                var imageUrl = cardElement.GetAttributeValue("image-url-part");

                LoyaltyCard loyaltyCard = null;
                switch (value)
                {
                    case "bonuscard":
                        var text = cardElement.GetCData("text-to-show-on-validation-screen");
                        var bonusCardMin = Convert.ToInt32(cardElement.GetElement("purchase").GetAttributeValue("min"));
                        var bonusCardMax = Convert.ToInt32(cardElement.GetElement("purchase").GetAttributeValue("max"));
                        var multiplier = Convert.ToInt32(cardElement.GetAttributeValueTag("multiplier"));

                        loyaltyCard = new BonusCard(cardId, cardVersion, previewText, text, bonusCardMin, bonusCardMax,
                            multiplier, cardSectionId, priority, imageUrl);
                        break;
                    case "discountcard":
                        var discountCardText = cardElement.GetCData("text-to-show-on-validation-screen");
                        var discount = Convert.ToInt32(cardElement.GetElement("discount").GetAttributeValue("percent"));

                        loyaltyCard = new DiscountCard(cardId, cardVersion, previewText, discountCardText, discount, cardSectionId, priority, imageUrl);
                        break;
                    case "pay-with-points-card":
                        var purchaseMinText = Convert.ToInt32(cardElement.GetElement("purchase").GetAttributeValue("min"));
                        var purchaseMaxText = Convert.ToInt32(cardElement.GetElement("purchase").GetAttributeValue("max"));
                        var friendlyMultiplier = Convert.ToInt32(cardElement.GetAttributeValueTag("multiplier"));
                        
                        var pwpShortTitle = cardElement.GetCData("short-title");
                        var pwpDescription = cardElement.GetCData("description");
                        var pwpEnterText = cardElement.GetCData("sum-enter-text");
                        var pwpQrCodeScreenText = cardElement.GetCData("qr-code-screen-text");
                        // InvariantCulture makes "0.5" parse the same way whatever the device
                        // locale is.
                        var pwpRateConversion = float.Parse(cardElement.GetCData("points-to-amount-conversion-rate"),
                            System.Globalization.CultureInfo.InvariantCulture);

                        loyaltyCard = new PayWithPointsCard(cardId, cardVersion, previewText, null, cardSectionId, priority,
                            purchaseMinText, purchaseMaxText,
                            friendlyMultiplier, pwpShortTitle, pwpDescription, pwpEnterText, pwpQrCodeScreenText, pwpRateConversion, imageUrl);
                        break;
                }

                // Parse validation codes
                foreach (var validationCodes in cardElement.GetElementsList("validation-codes", "validation"))
                {
                    // Each validation element becomes one ValidationInformation. The
                    // null-conditional call skips them when the card type was unknown.
                    var validationCode = new ValidationInformation(Convert.ToInt64(validationCodes.GetAttributeValue("client-coupon-id")),
                        Convert.ToInt64(validationCodes.GetAttributeValue("generation-timestamp")),
                        Convert.ToInt32(validationCodes.GetAttributeValue("server-id")));

                    loyaltyCard?.AddValidationInfo(validationCode);
                }

                return loyaltyCard;
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("Error during parse response for: " + value, ex);
                return null;
            }
        }

        /// <summary>
        /// Writes nothing for a null card. The element name comes from GetCardTypeString, so a
        /// BonusCard is written as a bonuscard element, the name ParseLoyaltyCard reads back.
        /// </summary>
        internal static void WriteLoyaltyCardInformation(XmlWriter writer, LoyaltyCard loyaltyCard)
        {
            if (loyaltyCard == null)
            {
                return;
            }

            try
            {
                writer.WriteStartElement(loyaltyCard.GetCardTypeString());

                writer.WriteAttributeString("card-id", loyaltyCard.Id.ToString());
                writer.WriteAttributeString("version", loyaltyCard.Version.ToString());
                writer.WriteAttributeString("section-id", loyaltyCard.SectionId.ToString());

                writer.WriteStartElement("validation-codes");

                foreach (var validationInfo in loyaltyCard.GetAllValidationInfos())
                {
                    writer.WriteStartElement("validation");

                    writer.WriteAttributeString("client-coupon-id", validationInfo.ClientCouponId.ToString());
                    writer.WriteAttributeString("server-id", validationInfo.ServerId.ToString());
                    writer.WriteAttributeString("generation-timestamp", validationInfo.GenerationTimestamp.ToString());

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("Can't write loyaltycard info: " + loyaltyCard.Id, e);
            }
        }

        /// <summary>
        /// Works on a snapshot of the pendings and writes one use element per pending inside a
        /// single uses element.
        /// </summary>
        internal static void WriteUsesElement(XmlWriter writer)
        {
            try
            {
                var pendings = new List<Pending>(LoyaltyModule.Instance.Model.Pendings);
                writer.WriteStartElement("uses");
                foreach (var pending in pendings)
                {
                    writer.WriteStartElement("use");

                    switch (pending.PendingType)
                    {
                        case PendingType.Present:
                            writer.WriteAttributeString("type", "present");
                            break;
                        case PendingType.BonusCard:
                            writer.WriteAttributeString("type", "bonuscard");
                            break;
                        case PendingType.DiscountCard:
                            writer.WriteAttributeString("type", "discountcard");
                            break;
                        case PendingType.PayWithPointsCard:
                            writer.WriteAttributeString("type", "pay-with-points-card");
                            break;
                    }

                    writer.WriteAttributeString("card-id", pending.CardId.ToString());
                    // This value returns from the server as client-timestamp and is the key
                    // ApplyPendingResponses matches on.
                    writer.WriteAttributeString("timestamp", pending.UseTimestamp.ToString());
                    // With multicode active, pay-with-points and discount uses send
                    // client-coupon-id 0. Their server-id and generation-timestamp still come from
                    // ValidationInfo.
                    if (Feature.IsMulticodeActive() && (pending.PendingType == PendingType.PayWithPointsCard || pending.PendingType == PendingType.DiscountCard))
                    {
                        writer.WriteAttributeString("client-coupon-id", "0");
                    }else{
                        writer.WriteAttributeString("client-coupon-id", pending.ValidationInfo.ClientCouponId.ToString());
                    }
                    writer.WriteAttributeString("server-id", pending.ValidationInfo.ServerId.ToString());
                    writer.WriteAttributeString("qr-code", pending.QRCode);
                    writer.WriteAttributeString("generation-timestamp",
                        pending.ValidationInfo.GenerationTimestamp.ToString());
                    // Only bonus card and pay-with-points uses carry amount and multiplier, and
                    // only pay-with-points adds points-spent.
                    switch (pending.PendingType)
                    {
                        case PendingType.BonusCard:
                            writer.WriteAttributeString("amount", pending.Amount.ToString());
                            writer.WriteAttributeString("multiplier", pending.Multiplier.ToString());
                            break;
                        case PendingType.PayWithPointsCard:
                            writer.WriteAttributeString("amount", pending.Amount.ToString());
                            writer.WriteAttributeString("multiplier", pending.Multiplier.ToString());
                            writer.WriteAttributeString("points-spent", pending.PointsSpent.ToString());
                            break;
                    }

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("Can't write WriteUsesElement", e);
            }
        }

        /// <summary>
        /// Removes every pending whose card id and use timestamp match a response, whether the
        /// server accepted it or not. For example, a response for card 7 at timestamp 1000 removes
        /// the card-7 pending with that timestamp but leaves a present pending from the same
        /// multicode scan, because the present has a different card id.
        /// </summary>
        internal static void ApplyPendingResponses(List<PendingResponse> pendingResponses, List<Pending> pendings)
        {
            foreach (var pendingResponse in pendingResponses)
            {
                pendings.RemoveAll(p => p.CardId == pendingResponse.CardId && p.UseTimestamp == pendingResponse.ClientTimeStamp);
            }
        }
    }

}
