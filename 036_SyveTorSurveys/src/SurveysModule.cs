using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Utils;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Tasks;
using SyveTor.Surveys.Utils;

namespace SyveTor.Surveys
{
    public class SurveysModule : ControllableModule<SurveysModule, SurveysModel, SurveysController, ISurveysFrontend>, ICardHandler
    {
        public void SaveSurvey(Survey survey)
        {
            if (survey != null)
            {
                SyncAnswersLinkedQuestions(survey.Fields);
                Save();
            }
        }

        /// <summary>
        /// needToSendLog only controls the info logs; lookup and fetch behave the same either way.
        /// </summary>
        public async Task<Survey> GetSurvey(int id, long version, bool needToSendLog = false)
        {
            SendLogIfNeeded("SurveysModule.GetSurvey(): trying to get survey from model by id and version.", needToSendLog);
            var receivedSurvey = GetSurveyFromModel(id, version);
            if (receivedSurvey != null)
            {
                SendLogIfNeeded("SurveysModule.GetSurvey(): successfully got survey from model.", needToSendLog);
                // A cached survey is saved again only if linked answers were copied into its
                // fields.
                if (SyncAnswersLinkedQuestions(receivedSurvey.Fields))
                {
                    Save();
                }
                return receivedSurvey;
            }
            
            SendLogIfNeeded("SurveysModule.GetSurvey(): couldn't get survey from model, sending \"get-form\" request.", needToSendLog);
            // Only the id is sent, so the server's form may have a different version than the one
            // asked for.
            var response = await new LpTask<GetSurveyResponse>().ExecuteAsync(new GetSurveyRequest(id));
            if (response.Ok)
            {
                SendLogIfNeeded("SurveysModule.GetSurvey(): got correct response. Saving survey to model.", needToSendLog);
                var survey = response.Form;
                // Stored under the id the response carries, replacing any earlier cached version
                // of that survey.
                Model.Surveys[survey.Id] = survey;
                SyncAnswersLinkedQuestions(response.Form.Fields);
                Save();
            }
            else
            {
                SendLogIfNeeded("SurveysModule.GetSurvey(): got incorrect response. There's no form to save to model.", needToSendLog);
            }

            SendLogIfNeeded("SurveysModule.GetSurvey(): Trying to get survey from model only by id, ignoring version.", needToSendLog);
            // Looks up by id alone, so after a failed fetch an older cached version can still come
            // back, and null when nothing is cached.
            return GetSurveyFromModel(id);
        }

        public Survey GetSurveyFromModel(int id, long version)
        {
            var survey = GetSurveyFromModel(id);
            // A missing survey and a version mismatch both yield null.
            if (survey != null && survey.Version == version)
            {
                return survey;
            }

            return null;
        }

        public Survey GetSurveyFromModel(int id)
        {
            Model.Surveys.TryGetValue(id, out var result);
            return result;
        }

        public async Task<bool> SubmitSurvey(Survey survey)
        {
            var response = await new LpTask<SubmitSurveyResponse>().ExecuteAsync(new SubmitSurveyRequest(survey));
            if (response.Success)
            {
                // On success the survey takes the server's result text and filled-form id, and the
                // controller's OK message shows that text.
                SyncAnswersLinkedQuestions(survey.Fields);
                survey.ResultText = response.ResultText;
                survey.CurrentFilledFormId = response.CurrentFilledFormId;
                return true;
            }

            return false;
        }

        public bool CheckAllAnswersEntered(List<IField> fields)
        {
            var allAnswersEntered = true;
            foreach (var field in fields)
            {
                // Stops at the first required field without an answer and logs it; optional fields
                // and an empty list never make this false.
                if (!field.HasAnswer() && field.Required)
                {
                    LpLogger.LOG_W($"answer for {field} not entered");
                    allAnswersEntered = false;
                    break;
                }
            }

            return allAnswersEntered;
        }

        /// <summary>
        /// Returns true only when an answer was copied into one of these fields; copies the other
        /// way change the linked module, which is told through OnFieldChanged. With no
        /// ILinkableQuestions module it does nothing and returns false.
        /// </summary>
        private static bool SyncAnswersLinkedQuestions(IList<IField> formFields)
        {
            var linkableModule = Engine.Instance.GetModule<ILinkableQuestions>();
            if (linkableModule == null)
            {
                return false;
            }

            var modelHaveChanged = false;
            foreach (var field in formFields)
            {
                if (field.LinkedQuestionId != -1)
                {
                    var linkedField = linkableModule.GetFieldById(field.LinkedQuestionId);
                    if (linkedField != null)
                    {
                        // Answers flow only into the empty side; when both or neither are answered
                        // nothing is copied, e.g. a linked answer with an empty field fills the
                        // field.
                        if (linkedField.HasAnswer() && !field.HasAnswer())
                        {
                            field.SetEnteredAnswerForOtherField(linkedField);
                            modelHaveChanged = true;
                        }
                        else if (field.HasAnswer() && !linkedField.HasAnswer())
                        {
                            linkedField.SetEnteredAnswerForOtherField(field);
                            linkableModule.OnFieldChanged(linkedField);
                        }
                    }
                }
            }

            return modelHaveChanged;
        }
        
        public Card UpdateCard(XElement element, string type)
        {
            Card card = null;
            if (type == "open-url" && element.ToString().Contains("lpform://"))
            {
                var surveyCard = SurveyCard.Create(element);
                ListUtils.SwapOrAddCard(Model.SurveyCards, surveyCard);
                card = surveyCard;
            }

            return card;
        }

        public void RemoveCard(int id)
        {
            Model.SurveyCards.RemoveAll((c) => c.Id == id);
        }

        public IList<Card> GetCards()
        {
            // A new list is returned, so callers can change it without altering the model's card
            // list.
            var cards = new List<Card>();
            cards.AddRange(Model.SurveyCards);
            return cards;
        }

        public void UpdateSurveysIfNeeded(bool wasUpdated)
        {
            if (wasUpdated)
            {
                // Drops all cached surveys so GetSurvey fetches fresh ones; the card list is left
                // as is.
                Model.Surveys.Clear();
            }
        }

        private static void SendLogIfNeeded(string log, bool needToSendLog)
        {
            if (needToSendLog)
            {
                LpLogger.LOG_I(log);
            }
        }
    }
}
