/*
 * Builds a menu-type card from an XML card element and forwards clicks on it to the digital
 * ordering module's controller.
 */
using System;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Tasks;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class DigitalOrderingCard : Card
    {
        public DigitalOrderingCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl)
            : base(id, version, previewText, sectionId, priority, imageUrl, null)
        {
        }

        public static DigitalOrderingCard Create(XElement element)
        {
            // Priority is converted to int before being widened to the long parameter, so it must
            // fit in an int; a non-numeric version makes long.Parse throw.
            return new DigitalOrderingCard
            (
                Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                element.GetAttributeValue("image-url-part")
            );
        }

        public override string ActionButtonText => I18N.MENU_SLIDESHOW_SECTION_ACTION_TEXT;

        public override string GetCardTypeString() => "menu";

        public override bool IsSpecial => true;

        public override void OnClicked()
        {
            // If the module has no controller, the click is ignored rather than throwing.
            DigitalOrderingModule.Instance.Controller?.OnClickCard();
        }
    }
}
