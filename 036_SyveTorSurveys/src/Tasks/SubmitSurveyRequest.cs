/*
 * Writes the submit-form request for a survey. The request carries the form's id and stored
 * version, then one answer element per field in Survey.Fields order. A field is written only when
 * its answer is present and not blank.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys.Tasks
{
    public class SubmitSurveyRequest : BaseLpXmlRequest
    {
        private readonly Survey _survey;

        public SubmitSurveyRequest(Survey survey) : base("submit-form")
        {
            _survey = survey;
        }

        /// <summary>
        /// One answer element per answered field; blank answers are not sent.
        /// </summary>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            writer.WriteAttributeString("form-id", _survey.Id.ToString());
            writer.WriteAttributeString("form-version", _survey.Version.ToString());
            writer.WriteStartElement("answers");
            foreach (var field in _survey.Fields)
            {
                // GetAnswerToSendToServer is called only when HasAnswer is true. A field with no
                // answer gets null and is skipped, the same as one that returns "" or spaces.
                var answer = field.HasAnswer() ? field.GetAnswerToSendToServer() : null;
                if (string.IsNullOrWhiteSpace(answer))
                {
                    continue;
                }

                writer.WriteStartElement("answer");
                writer.WriteAttributeString("field-id", field.Id.ToString());
                writer.WriteCData(answer);
                writer.WriteEndElement();
            }
            // The answers element is written even when empty. The first end call closes answers,
            // the second closes request.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
