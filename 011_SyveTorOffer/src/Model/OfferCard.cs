/*
 * Models an offer card: a Card whose content Create reads from an XML element. Create builds the
 * base card from the header values, then attaches optional action buttons, a validity period and
 * required tier grades. Several button slots can be filled at once, but the OfferButton property
 * reports only one of them, chosen by fixed precedence. The card also formats a share text that
 * includes the application name, and a label for the start of an interval period. When clicked, it
 * passes itself to the offer module's controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Images;
using SyveTor.Texts;

namespace SyveTor.Offer.Model
{
    [Serializable]
    public class OfferCard : Card
    {
        /// <summary>
        /// Create fills each button slot only when the matching child element is present, so any
        /// mix of slots may be set at once.
        /// </summary>
        public OfferButtonOpenUrl OpenUrlButtonOffer { get; set; }

        public OfferButtonCall CallButtonOffer { get; set; }

        public DoItemButtonLink DoItemButtonLink { get; set; }

        public DoMenuCategoryButtonOfferLink DoMenuCategoryButtonOfferLink { get; set; }

        public DoFastOrderButton DoFastOrderButton { get; set; }

        /// <summary>
        /// Extra offer text. Create passes an empty string when the offer-details element is
        /// absent, while the constructor default is null.
        /// </summary>
        public readonly string OfferDetails;

        public OfferCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl,
            string shortDescription, string offerDetails = null) : base(id, version, previewText, sectionId, priority, imageUrl,
            shortDescription)
        {
            this.OfferDetails = offerDetails;
            // The big image is built from the same image URL part as the base card, under the
            // "card-image" name.
            this.BigImage = ImageFactory.Big(imageUrl, "card-image").Build();
        }
        
        /// <summary>
        /// Reads the card from its XML element. Header values are parsed directly, so a malformed
        /// version, id, section or priority escapes as an exception. The outlet and ordering
        /// process ids below use TryParse, so bad values there are dropped quietly instead.
        /// </summary>
        public static OfferCard Create(XElement element)
        {
            var offerCard = new OfferCard(Convert.ToInt32(element.GetAttributeValue("card-id")),
                    long.Parse(element.GetAttributeValue("version")),
                    element.GetCData("previewtext"), Convert.ToInt32(element.GetAttributeValue("section-id")),
                    Convert.ToInt32(element.GetAttributeValueTag("priority")),
                    element.GetAttributeValue("image-url-part"),
                    element.Contains("short-description") ? element.GetCData("short-description") : "",
                    element.Contains("offer-details") ? element.GetCData("offer-details") : "");

            if (element.Contains("open-url-button-offer"))
            {
                var openUrlButtonOfferElement = element.GetElement("open-url-button-offer");
                var textOpenUrlButton = openUrlButtonOfferElement.GetCData("text");
                var urlOpenUrlButton = openUrlButtonOfferElement.GetCData("url");
                var openInFullBrower =
                    Convert.ToBoolean(openUrlButtonOfferElement.GetAttributeValue("open-in-full-brower"));
                // The token type comes from the card element's attribute and defaults to an empty
                // string when that attribute is missing.
                var tokenType = element.Attribute("token-type") != null
                    ? element.GetAttributeValue("token-type")
                    : "";
                offerCard.OpenUrlButtonOffer =
                    new OfferButtonOpenUrl(textOpenUrlButton, urlOpenUrlButton, openInFullBrower, tokenType);
            }

            if (element.Contains("call-button-offer"))
            {
                var callButtonOfferElement = element.GetElement("call-button-offer");
                var textCallButton = callButtonOfferElement.GetCData("text");
                var phoneCallButton = callButtonOfferElement.GetCData("phone");
                offerCard.CallButtonOffer = new OfferButtonCall(textCallButton, phoneCallButton);
            }

            if (element.Contains("do-item-button-offer"))
            {
                var doItemButtonOfferElement = element.GetElement("do-item-button-offer");
                var textDoItemButton = doItemButtonOfferElement.GetCData("text");
                var uuidDoItemButton = doItemButtonOfferElement.GetCData("uuid");
                // The item link and the menu category link both carry a process id list, each read
                // by GetOrderingProcessesIds.
                var orderingProcessIdsDoItemButton = GetOrderingProcessesIds(doItemButtonOfferElement);
                offerCard.DoItemButtonLink =
                    new DoItemButtonLink(textDoItemButton, uuidDoItemButton, orderingProcessIdsDoItemButton);
            }

            if (element.Contains("do-menu-category-button-offer"))
            {
                var doMenuCategoryButtonOfferElement = element.GetElement("do-menu-category-button-offer");
                var textDoMenuCategoryButtonOffer = doMenuCategoryButtonOfferElement.GetCData("text");
                var uuidDoMenuCategoryButtonOffer = doMenuCategoryButtonOfferElement.GetCData("uuid");
                var orderingProcessIdsDoMenuCategoryButtonOffer =
                    GetOrderingProcessesIds(doMenuCategoryButtonOfferElement);
                offerCard.DoMenuCategoryButtonOfferLink = new DoMenuCategoryButtonOfferLink(
                    textDoMenuCategoryButtonOffer,
                    uuidDoMenuCategoryButtonOffer, orderingProcessIdsDoMenuCategoryButtonOffer);
            }

            // This element is detected by a null check on GetElement rather than Contains. The
            // button is set only when the outlet id parses as an integer, so an outlet id of "abc"
            // leaves DoFastOrderButton null.
            var fastOrderButtonOfferElement = element.GetElement("fast-order-button-offer");
            if (fastOrderButtonOfferElement != null)
            {
                var textFastOrderButtonOffer = fastOrderButtonOfferElement.GetCData("text");
                var uuidFastOrderButtonOffer = fastOrderButtonOfferElement.GetCData("uuid");
                var outletElement = fastOrderButtonOfferElement.GetElement("outlet");
                if (int.TryParse(outletElement.GetAttributeValue("id"), out var outletId))
                {
                    offerCard.DoFastOrderButton = new DoFastOrderButton(textFastOrderButtonOffer,
                        uuidFastOrderButtonOffer, outletId);
                }
            }

            if (element.Contains("actual-period"))
            {
                var actualPeriod = element.GetElement("actual-period");
                // Only an "interval" period produces an ActualPeriod value here; for any other
                // type ActualPeriod keeps its previous value.
                if (actualPeriod.GetAttributeValue("type") == "interval")
                {
                    // Begin and end timestamps are parsed as 64-bit integers;
                    // NeedToShowActualPeriodLabel treats BeginTimestamp as milliseconds.
                    var beginTimestamp = Convert.ToInt64(actualPeriod.GetElement("interval")
                        .GetAttributeValue("begin-timestamp"));
                    var endTimestamp =
                        Convert.ToInt64(actualPeriod.GetElement("interval").GetAttributeValue("end-timestamp"));
                    offerCard.ActualPeriod = new PeriodInterval(beginTimestamp, endTimestamp);
                }
                else
                {
                    foreach (var dayOfWeekElement in actualPeriod.GetElementsList("days-of-week", "day-of-week"))
                    {
                    }
                }
            }

            if (element.Contains("required-tiers"))
            {
                // The text of each grade element is parsed with int.Parse, so grades 2 and 5 give
                // the list [2, 5], and a non-numeric grade throws.
                var xElements = element.GetElement("required-tiers").Elements("grade");
                offerCard.RequiredTierGrades =
                    xElements.Select(e => int.Parse(e.Value))
                        .ToList();
            }


            return offerCard;
        }

        public override string GetCardTypeString()
        {
            return "offer";
        }

        /// <summary>
        /// Picks one button by fixed precedence: open URL, call, item link, menu category link,
        /// then fast order. For example, a card with both a call button and a fast order button
        /// reports the call button. Returns null when no slot is set.
        /// </summary>
        public OfferButton OfferButton
        {
            get
            {
                if (OpenUrlButtonOffer != null)
                {
                    return OpenUrlButtonOffer;
                }
                if (CallButtonOffer != null)
                {
                    return CallButtonOffer;
                }
                if (DoItemButtonLink != null)
                {
                    return DoItemButtonLink;
                }
                if (DoMenuCategoryButtonOfferLink != null)
                {
                    return DoMenuCategoryButtonOfferLink;
                }
                if (DoFastOrderButton != null)
                {
                    return DoFastOrderButton;
                }

                return null;
            }
        }
        
        /// <summary>
        /// Builds the share text. Spaces in the application name become underscores and the listed
        /// punctuation is removed, so "My App: Beta!" becomes "My_App_Beta". That result, the
        /// preview text and the short description fill format slots 0, 1 and 2 of the localized
        /// template.
        /// </summary>
        public string GetTextToShare(string applicationName)
        {
            char[] charsToTrim = { '\'', '"', '~', '`', '?', '!', '#', ':', ';', ',' };
            var processedApplicationName = applicationName.Replace(" ", "_");
            processedApplicationName = charsToTrim.Aggregate(processedApplicationName, (current, c) => current.Replace(c.ToString(), string.Empty));
            return string.Format(I18N.SHARE_OFFER_WALL_TEXT, processedApplicationName, PreviewText, ShortDescription);
        }

        /// <summary>
        /// Decides whether to show a start label for the card's period and returns the label
        /// through stringToShow, which is empty whenever the result is false. Only an interval
        /// period that IsIntervalAvailableOffer accepts yields true; a null or days-of-week period
        /// yields false.
        /// </summary>
        public bool NeedToShowActualPeriodLabel(out string stringToShow)
        {
            var now = LpDateTime.Now;
            var partnerNow = LpDateTime.DateTimeTotalMillis(LpDateTime.PartnerNow);
            stringToShow = "";

            if (ActualPeriod == null)
                return false;
            switch (ActualPeriod.PeriodType)
            {
                case PeriodType.Interval:
                    if ((ActualPeriod as PeriodInterval).IsIntervalAvailableOffer())
                    {
                        var actualPeriod = LpDateTime.DefaultDateTime;
                        // The begin timestamp is added as milliseconds to
                        // LpDateTime.DefaultDateTime, giving the start date and time.
                        actualPeriod = actualPeriod.AddMilliseconds((ActualPeriod as PeriodInterval).BeginTimestamp);
                        var dateTimeOffers = actualPeriod.ToString("dd.MM");
                        // Today requires the same day of month as now and a start less than
                        // 86,400,000 ms (24 hours) after the partner's current time. A start that
                        // has already passed also meets the second check, since the difference is
                        // then negative.
                        if (now.Day == actualPeriod.Day && (ActualPeriod as PeriodInterval).BeginTimestamp - partnerNow < 86400000)
                        {
                            dateTimeOffers = I18N.TODAY;
                        }
                        else
                        {
                            // Tomorrow compares only the day of month against now plus one day.
                            // Otherwise the "dd.MM" form stays, for example "07.03".
                            if (now.AddDays(1).Day == actualPeriod.Day)
                            {
                                dateTimeOffers = I18N.TOMORROW;
                            }
                        }
                        // The label joins the day part and the start time with a comma, e.g. the
                        // localized word for today followed by the formatted time.
                        stringToShow = dateTimeOffers + ", " + LpDateTime.TimeToStringCurrentFormat(actualPeriod);
                        return true;
                    }
                    break;
                case PeriodType.DaysOfWeek:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Hands this card to the controller of the offer module's shared instance.
        /// </summary>
        public override void OnClicked()
        {
            BaseModule<OfferModule,OfferModel>.Instance.Controller.OnClickedAsync(this);
        }
        
        /// <summary>
        /// Collects ids from the process children of an ordering-processes element nested inside
        /// another ordering-processes element. Ids that fail to parse become 0 and are skipped
        /// along with any non-positive id, so ids "3", "x" and "-1" give [3]. Returns an empty
        /// list, never null, when that nesting is absent.
        /// </summary>
        static List<int> GetOrderingProcessesIds(XElement element)
        {
            var ordering_processes_ids = new List<int>();
            if (element.Contains("ordering-processes") &&
                element.GetElement("ordering-processes").Contains("ordering-processes"))
            {
                var orderingProcesses = element
                    .GetElement("ordering-processes")
                    .GetElement("ordering-processes")
                    .Elements("process");
                foreach (var process in orderingProcesses)
                {
                    int.TryParse(process.GetAttributeValue("id"), out var process_id);
                    if (process_id > 0)
                    {
                        ordering_processes_ids.Add(process_id);
                    }
                }
            }

            return ordering_processes_ids;
        }
    }
}
