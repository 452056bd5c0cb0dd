/*
 * Reads an open-url card from its sync XML element and passes its clicks to the open-url
 * controller. OpenUrlModule.UpdateCard calls Create and swaps the new card into the module's list.
 * Create fills the base card fields first, then the page URL, the browser choice, the token type,
 * the trigger patterns and the sorted buttons. On a click the controller opens Url as it is, or
 * fetches a token first and formats it into Url when SecureTokenType is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Tasks;

namespace SyveTor.OpenUrl.Model
{
    /// <summary>
    /// A card that opens a web page. With a secure token type the page needs the guest's personal
    /// token, put into the URL's {0}. A trigger card watches the page for a navigated URL or for
    /// HTML matching a pattern.
    /// </summary>
    [Serializable]
    public class OpenUrlCard : Card
    {
        /// <summary>
        /// One button of the card; OpenUrlModule.GetSplitOrderCard searches the ActionText of these
        /// buttons.
        /// </summary>
        [Serializable]
        public class Button
        {
            public int Priority { get; set; }
            public string PreviewText { get; set; }
            public string ActionText { get; set; }
        }

        public string Url { get; private set; }
        public bool OpenInFullBrowser { get; private set; }
        public string SecureTokenType { get; private set; }
        public string TriggerNavigatingUrl { get; private set; }
        public string TriggerHtmlRegex { get; private set; }
        public List<Button> Buttons { get; } = new List<Button>();

        public OpenUrlCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl)
            : base(id, version, previewText, sectionId, priority, imageUrl)
        {
        }

        /// <summary>
        /// True when either trigger pattern is non-empty; a card that has only a URL is not a
        /// trigger card.
        /// </summary>
        public bool IsTriggerCard()
        {
            return !string.IsNullOrEmpty(TriggerNavigatingUrl) || !string.IsNullOrEmpty(TriggerHtmlRegex);
        }

        /// <summary>
        /// The numeric fields go through Convert.ToInt32 and long.Parse, so a non-numeric id,
        /// section, priority or version throws instead of giving a card.
        /// </summary>
        public static OpenUrlCard Create(XElement element)
        {
            var card = new OpenUrlCard(
                Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                element.GetAttributeValue("image-url-part"));

            card.Url = element.GetCData("url");
            // Only the exact text "true" sets the flag; "True" or "1" leave it false.
            card.OpenInFullBrowser = element.GetAttributeValue("open-in-full-browser") == "true";
            card.SecureTokenType = element.GetAttributeValue("secure-token-type");
            card.TriggerNavigatingUrl = element.GetCData("trigger-navigating-url");
            card.TriggerHtmlRegex = element.GetCData("trigger-html-regex");
            // OrderBy is stable, so buttons with equal priority keep their XML order; for example,
            // priorities 2, 1, 2 come out as 1 first, then the two 2s in their listed order.
            card.Buttons.AddRange(element.GetElementsList("buttons", "button")
                .Select(button => new Button
                {
                    Priority = Convert.ToInt32(button.GetAttributeValue("priority")),
                    PreviewText = button.GetCData("previewtext"),
                    ActionText = button.GetCData("action-text")
                })
                .OrderBy(button => button.Priority));
            return card;
        }

        /// <summary>
        /// This is the type string that OpenUrlModule.UpdateCard accepts.
        /// </summary>
        public override string GetCardTypeString()
        {
            return "open-url";
        }

        public override void OnClicked()
        {
            // Not awaited: the click returns at once.
            OpenUrlModule.Instance.Controller.OnClickedAsync(this);
        }
    }
}
