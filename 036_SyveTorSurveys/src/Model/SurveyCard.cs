using System;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Tasks;

namespace SyveTor.Surveys.Model
{
    /// <summary>
    /// An open-url card whose link ("lpform://...id=N&amp;version=M") opens a survey.
    /// </summary>
    [Serializable]
    public class SurveyCard : Card
    {
        public string Url { get; }

        public SurveyCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl, string url)
            : base(id, version, previewText, sectionId, priority, imageUrl)
        {
            Url = url;
        }

        public static SurveyCard Create(XElement element)
        {
            // The link is taken from whichever text or attribute of the card holds it.
            var url = element.DescendantNodes().OfType<XText>().Select(t => t.Value)
                .Concat(element.DescendantsAndSelf().Attributes().Select(a => a.Value))
                .FirstOrDefault(v => v.Contains("lpform://"));

            // With no text or attribute holding the link, url is null and so is Url. long.Parse
            // throws on version text that is not a number, so such a card is not built. The
            // priority is read as an int although the constructor takes a long.
            return new SurveyCard(
                Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                element.GetAttributeValue("image-url-part"),
                url?.Trim());
        }

        public override string GetCardTypeString()
        {
            return "open-url";
        }

        public override void OnClicked()
        {
            // When no controller is set, the click does nothing.
            SurveysModule.Instance.Controller?.OnClickedAsync(Url);
        }
    }
}
