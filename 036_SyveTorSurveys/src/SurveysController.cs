/*
 * Drives the survey screens. It turns a survey link into an id and version, finds the survey in
 * the cached model or fetches it through SurveysModule, and asks the frontend to show it. On
 * submit it checks that every required field is answered, sends the survey, shows the result text
 * and then starts a sync. When required answers are missing it scrolls to the first such field and
 * clears those answers. Base-class helpers show and hide the loading indicator around each awaited
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System;
using SyveTor.Texts;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using System.Threading.Tasks;

namespace SyveTor.Surveys
{
    [SkipAnalytics]
    public class SurveysController : BaseModuleController<SurveysModule, SurveysModel, ISurveysFrontend>
    {
        /// <summary>
        /// True when the partner's specific settings carry the skip-sync tag; it is read on each
        /// access, so it reflects the settings at the time of the sync.
        /// </summary>
        private bool AllowSkipSyncSections =>
            PartnerModule.Instance.SpecificSettings.AllowSkipSyncTag();

        public SurveysController(ISurveysFrontend frontend) : base(frontend) { }

        public async Task OnClickedAsync(string surveyLink)
        {
            // The link must contain "id=<digits>&version=<digits>" and only the first match is
            // used, e.g. "...?id=12&version=3" gives id 12 and version 3.
            var surveyMatches = Regex.Matches(surveyLink, "id=([0-9]+)&version=([0-9]+)");
            var id = int.Parse(surveyMatches[0].Groups[1].Value);
            var version = long.Parse(surveyMatches[0].Groups[2].Value);
            LpLogger.LOG_I($"SurveysController.OnClickedAsync(): parsed parameters from url: id = {id}, version = {version}. Now trying to get survey from model.", null);
            var receivedSurvey = SurveysModule.Instance.GetSurveyFromModel(id, version);
            // A cached copy counts only when its version equals the link's version; otherwise the
            // server is asked, with the indicator shown until the fetch returns.
            if (receivedSurvey == null)
            {
                LpLogger.LOG_I("SurveysController.OnClickedAsync(): survey couldn't be found in model. Showing loading indicator and trying to get survey from server.", null);
                ShowLoadingIndicator(I18N.PLEASE_WAIT);
                receivedSurvey = await SurveysModule.Instance.GetSurvey(id, version, true);
                LpLogger.LOG_I($"SurveysController.OnClickedAsync(): finished waiting for survey from server. IsReceivedSurvey = null: {receivedSurvey == null}. Now hiding loading indicator.", null);
                HideLoadingIndicator();
                if (receivedSurvey == null)
                {
                    LpLogger.LOG_I("SurveysController.OnClickedAsync(): ReceivedSurvey = null, showing \"SORRY_FUNCTION_UNVAILABLE\" message.", null);
                    CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                    return;
                }
            }
            // The action carries the version parsed from the link, not the version of the survey
            // found, which GetSurvey may return by id alone.
            var action = new ShowSurveyScreenAction
                {
                    Id = id,
                    Version = version,
                    CanGoBack = true
                };
            LpLogger.LOG_I("SurveysController.OnClickedAsync(): ReceivedSurvey != null, proceeding to show survey screen.", null);
            ShowSurveyScreen(action);
        }

        public void ShowSurveyScreen(ShowSurveyScreenAction action)
        {
            Frontend.ShowSurveyScreen(action);
        }

        public async Task OnClickedNextButtonOnSurveyScreen(List<IField> fields, Survey survey)
        {
            if (SurveysModule.Instance.CheckAllAnswersEntered(fields))
            {
                // The edited fields replace the survey's own list before the survey is passed to
                // SubmitSurvey.
                survey.Fields = fields;
                ShowLoadingIndicator(survey.FormProcessingText);
                var result = await SurveysModule.Instance.SubmitSurvey(survey);
                HideLoadingIndicator();
                if (result)
                {
                    // The OK message is created before the sync is awaited; dismissing it goes to
                    // the main screen.
                    CreateOkMessage(survey.ResultText, ShowMainScreen);
                    LpLogger.LOG_I("Launching sync because of: OnClickedNextButtonOnSurveyScreen", null);
                    var syncType = AllowSkipSyncSections
                        ? SyncType.MandatoryFormManualAndSettings
                        : SyncType.Manual;
                    await Engine.Instance.SyncAsync(syncType);
                }
                else
                {
                    CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                }
            }
            else
            {
                ScrollToFirstFieldWithIncorrectAnswer(fields);
                HideLoadingIndicator();
                ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO);
            }
        }

        public void ScrollToFirstFieldWithIncorrectAnswer(List<IField> fields)
        {
            // Becomes true once the first required unanswered field has been scrolled to, so later
            // such fields are only reset.
            var isFirst = false;
            foreach (var field in fields)
            {
                if (!field.HasAnswer() && field.Required)
                {
                    if (!isFirst)
                    {
                        isFirst = true;
                        field.ScrollTo();
                    }

                    // Every required unanswered field gets its answer reset, not just the first
                    // one.
                    field.ResetAnswerToDefault();
                }
            }
        }

        [SkipAnalytics]
        /**
         * @returns true if answers are incorrect
         */
        public bool ShowIncorrectAnswers(List<IField> fields)
        {
            // Makes the same check as the submit path, through the base Module reference; an empty
            // list counts as complete and returns false.
            if (!Module.CheckAllAnswersEntered(fields))
            {
                ScrollToFirstFieldWithIncorrectAnswer(fields);
                return true;
            }
            return false;
        }

        public string GetFormattedSurveyCounter(List<IField> fields)
        {
            // Counts answered fields among all fields, optional ones included, e.g. 3 answered of
            // 5 gives "3/5".
            return fields.Count(arg => arg.HasAnswer()) + "/" + fields.Count;
        }

    }
}
