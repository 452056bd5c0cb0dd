/*
 * Stores offer cards parsed from content XML, keeps a rank record per card, and smart-sorts the
 * one section named by the last sync response. TrySortCards rebuilds each card's MainScreenRank
 * step by step, and each step adds to the value read back through GetMainScreenRank. It then sorts
 * with MainScreenComparator and counts a show for the cards that fit on screen, and those counts
 * lower the rank on later sorts. URLs starting with lpform are passed to the surveys module.
 */
using System;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;
using SyveTor.Offer.Model;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Content.Utils;
using System.Collections.Generic;
using SyveTor.Core.Utils;
using System.Linq;

namespace SyveTor.Offer
{
    public class OfferModule : ControllableModule<OfferModule, OfferModel, OfferController, IOfferFrontend>, ICardHandler, ICustomSection, ISyncHandler,
        IUrlOpenHandler
    {
        /// <summary>
        /// Higher rank comes first because the comparison is negated: ranks 20 and 5 give -1, so
        /// the card ranked 20 leads. Equal ranks fall back to the card's own CompareTo.
        /// </summary>
        public static int MainScreenComparator(Card first, Card second)
        {
            if (first.GetMainScreenRank() != second.GetMainScreenRank())
            {
                return -first.GetMainScreenRank().CompareTo(second.GetMainScreenRank());
            }

            return first.CompareTo(second); 
        }

        public Card UpdateCard(XElement element, string type)
        {
            Card card = null;
            // Only the offer type is handled; any other type returns null and leaves the model
            // untouched.
            if (type == "offer")
            {
                var offerCard = OfferCard.Create(element);
                Model.OfferCards.SwapOrAddCard(offerCard);
                card = offerCard;
            }

            return card;
        }

        public void RemoveCard(int id)
        {
            Model.OfferCards.RemoveAll(c => c.Id == id);
        }

        public IList<Card> GetCards()
        {
            var cards = new List<Card>();
            cards.AddRange(Model.OfferCards);
            return cards;
        }

        public CardRankWrapper GetCardRank(Card card)
        {
            return Model.Ranks.GetOrCreate(card.Id);
        }

        public bool TrySortCards(Section section, List<Card> cards)
        {
            // Returns false and leaves the order as it is for any other section, or when the
            // disable-offers-smart-sort feature is active.
            if (section.Id != Model.CustomSortSectionId || SyveTor.Core.Engine.Instance.IsFeatureActive("disable-offers-smart-sort"))
            {
                return false;
            }
            try
            {
                var i = 0;
                foreach (var card in cards)
                {
                    var cardRank = GetCardRank(card);
                    // Reset first so ranks from an earlier sort do not carry over.
                    cardRank.MainScreenRank = 0;
                    var offerCard = card as OfferCard;
                    if (offerCard != null)
                    {
                        // Zero means no expiry; otherwise a card expiring within three days
                        // (259,200,000 ms), or already expired, gains 20.
                        if (offerCard.ExpirationTimestamp != 0 && offerCard.ExpirationTimestamp < LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) + 1000 * 60 * 60 * 24 * 3)
                        {
                            cardRank.MainScreenRank = card.GetMainScreenRank() + 20;
                        }

                        if (offerCard.CallButtonOffer != null)
                        {
                            cardRank.MainScreenRank = card.GetMainScreenRank() + 5;
                        }
                    }

                    if (card.WasUsedInMessageWithCard)
                    {
                        // Gains 200 for being used in a message with a card, the largest single
                        // bonus.
                        cardRank.MainScreenRank = card.GetMainScreenRank() + 200;
                    }


                    var shownCounterActual = cardRank.ShownOnMainScreenCounter;
                    // A show counted in the last 30 minutes is left out: a counter of 3 last
                    // raised 10 minutes ago gives 2, so the next line subtracts 10.
                    if (LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) <= cardRank.ShownOnMainScreenCounterLastIncrementTimestamp + 1000 * 60 * 30)
                    {
                        shownCounterActual--;
                    }

                    cardRank.MainScreenRank = card.GetMainScreenRank() + shownCounterActual * -5;

                    if (card.WasOpened)
                    {
                        cardRank.MainScreenRank = card.GetMainScreenRank() + -20;
                    }


                    var periodModel = card.ActualPeriod as PeriodInterval;
                    if (periodModel != null)
                    {
                        var now = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);
                        var twoDaysBeforeBeginTimeStamp = periodModel.BeginTimestamp - 1000 * 60 * 60 * 24 * 2;

                        // In the two days before the period begins, the card gains 45 plus a share
                        // that grows linearly. At 12 hours before, 36 of 48 hours have passed, so
                        // the ratio is 0.75, and 0.75*0.7*150 truncates to 78, for 123 in all.
                        if (twoDaysBeforeBeginTimeStamp < now && now < periodModel.BeginTimestamp)
                        {
                            var passedTime = (double)(now - twoDaysBeforeBeginTimeStamp);
                            var totalTime = (double)(1000 * 60 * 60 * 24 * 2);
                            var passedRatio = passedTime / totalTime;
                            cardRank.MainScreenRank = card.GetMainScreenRank() + (int)45;
                            cardRank.MainScreenRank = card.GetMainScreenRank() + (int)(passedRatio * 0.7 * 150.0); 
                        }

                        // A running period adds 60; the strict comparisons mean the exact begin
                        // and end moments get neither bonus.
                        if (periodModel.BeginTimestamp < now && now < periodModel.EndTimestamp)
                        {
                            cardRank.MainScreenRank = card.GetMainScreenRank() + (int)60;
                        }
                    }

                    // Subtracting the position in the incoming list favors earlier cards when
                    // other steps tie; the fourth card loses 3.
                    cardRank.MainScreenRank = card.GetMainScreenRank() + i*-1;
                    i++;
                }

                cards.Sort(MainScreenComparator);


                var parentSection = section as ParentSection;
                if (parentSection != null)
                {
                    // Only the cards the parent section shows count as shown, and each counter
                    // rises at most once per 30 minutes.
                    foreach (var card in cards.Take(parentSection.CardsCountToShow))
                    {
                        var cardRank = GetCardRank(card);
                        if (LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) > cardRank.ShownOnMainScreenCounterLastIncrementTimestamp + 1000 * 60 * 30)
                        {
                            cardRank.ShownOnMainScreenCounter++;
                            cardRank.ShownOnMainScreenCounterLastIncrementTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // Any failure is logged and reported as not sorted; ranks changed before it stay
                // changed.
                LpLogger.LOG_E("Smart sort offers", e);
            }

            return false;
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            var sectionElement = element.GetElement("sections");
            // The custom sort section id is updated only when the response carries the
            // offers-section-id attribute.
            if (sectionElement.Attribute(XName.Get("offers-section-id")) != null)
            {
                Model.CustomSortSectionId = Convert.ToInt32(sectionElement.GetAttributeValue("offers-section-id"));
            }
        }

        public void OpenUrl(string url, bool openInFullBrowser)
        {
        }

        public bool OpenUrlHandle(string url, bool openInFullBrowser)
        {
            // True tells the caller that the lpform URL was taken over by the surveys module; any
            // other URL returns false.
            if (url.StartsWith("lpform"))
            {
                LpLogger.LOG_I($"OfferModule.OpenUrlHandle(): got url starting with \"lpform\", proceeding to OnClickedAsync. Url: {url}");
                Surveys.SurveysModule.Instance.Controller.OnClickedAsync(url);
                return true;
            }

            LpLogger.LOG_I("OfferModule.OpenUrlHandle(): received url doesn't start from \"lpform\", nothing to handle.");
            return false;
        }
    }
}
