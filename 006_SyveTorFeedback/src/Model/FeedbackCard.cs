/*
 * A content card of type "feedback-form" built from server XML. Clicking it hands control to the
 * feedback module's controller.
 */
using System;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.Feedback.Model
{
    [Serializable]
    public class FeedbackCard : Card
    {
        public FeedbackCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl)
            : base(id, version, previewText, sectionId, priority, imageUrl)
        { }

        public override string GetCardTypeString()
        {
            return "feedback-form";
        }

        /// <summary>
        /// card-id, section-id and priority go through Convert.ToInt32, so a missing attribute
        /// gives 0. version uses long.Parse, which throws when the attribute is missing. Priority
        /// is read as an int and widened to long.
        /// </summary>
        public static FeedbackCard Create(XElement element)
        {
            return new FeedbackCard(
                Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                element.GetAttributeValue("image-url-part")
            );
        }

        /// <summary>
        /// Does nothing when the module has no controller.
        /// </summary>
        public override void OnClicked()
        {
            BaseModule<FeedbackModule, FeedbackModel>.Instance.Controller?.OnClickedCard();
        }
    }
}
