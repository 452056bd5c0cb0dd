/*
 * Builds a call card from an XML element, taking the card's own fields from attributes and CDATA.
 * Each call-button element becomes a CallButton, and the buttons are then sorted by descending
 * priority. Clicks on the card are forwarded to the module's controller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Content.Model;

namespace SyveTor.MakeCall.Model
{
    /// <summary>
    /// Карта для обратной связи.
    /// </summary>
    [Serializable]
    public class MakeCallCard : Card
    {
        /// <summary>
        /// Кнопки с телефонами.
        /// </summary>
        public List<CallButton> Buttons = new List<CallButton>();

        /// <inheritdoc />
        public MakeCallCard(int id, long version, string previewText,
           int sectionId, long priority, string imageUrl)
           : base(id, version, previewText, sectionId, priority, imageUrl, null)
        {
        }

        /// <summary>
        /// Создание карты обратной связи из xml.
        /// </summary>
        public static MakeCallCard Create(XElement element)
        {
            var id = Convert.ToInt32(element.GetAttributeValue("card-id"));
            // long.Parse throws on a non-numeric version, so a malformed element stops the whole
            // card from being built.
            var version = long.Parse(element.GetAttributeValue("version"));
            var previewText = element.GetCData("previewtext");
            var sectionId = Convert.ToInt32(element.GetAttributeValue("section-id"));
            var priority = Convert.ToInt32(element.GetAttributeValueTag("priority"));
            var imageUrl = element.GetAttributeValue("image-url-part");

            var card = new MakeCallCard(id, version, previewText, sectionId, priority, imageUrl);

            // Descendants also finds call-button elements nested at any depth, not only direct
            // children.
            foreach (var callButton in element.Descendants("call-button"))
            {
                var priorityButton = Convert.ToInt32(callButton.GetAttributeValue("priority"));
                var text = callButton.GetCData("text");
                var phone = callButton.GetCData("phone");
                card.Buttons.Add(new CallButton(priorityButton, text, phone));
            }
            // CallButton.CompareTo negates the priority comparison, so the order is descending.
            // For example, priorities 1, 5, 3 become 5, 3, 1, and Buttons[0] holds the highest
            // one.
            card.Buttons.Sort();
            return card;
        }

        /// <inheritdoc />
        public override string GetCardTypeString()
        {
            return "make-call";
        }

        /// <inheritdoc />
        public override void OnClicked()
        {
            // When the module has no controller, the null-conditional call skips the click without
            // any error.
            BaseModule<MakeCallModule, MakeCallModel>.Instance.Controller?.OnClickedAsync(this);
        }
    }
}
