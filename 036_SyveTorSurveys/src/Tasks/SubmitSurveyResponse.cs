/*
 * Reads the server's reply to a submitted form: whether it was accepted, the result text, and the
 * id the server gave the filled form.
 */
using System.Xml.Linq;
using SyveTor.Core.Tasks;

namespace SyveTor.Surveys.Tasks
{
    public class SubmitSurveyResponse : BaseLpXmlResponse
    {
        /// <summary>
        /// False as well when the request failed and nothing was parsed.
        /// </summary>
        public bool Success { get; private set; }
        public string ResultText { get; private set; }
        public string CurrentFilledFormId { get; private set; }

        public override void Parse(XElement rootElement)
        {
            // Only the exact text "true" counts as accepted; a missing or other value gives false.
            Success = rootElement.GetAttributeValue("accepted") == "true";
            ResultText = rootElement.GetCData("result-text");
            CurrentFilledFormId = rootElement.GetAttributeValue("filled-form-id");
        }
    }
}
