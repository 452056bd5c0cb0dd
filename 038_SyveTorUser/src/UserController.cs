using System;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Legal;
using SyveTor.Surveys;
using SyveTor.Surveys.Model;
using SyveTor.Texts;
using SyveTor.User.Model;
using System.Collections.Generic;

namespace SyveTor.User
{
    public partial class UserController : BaseModuleController<UserModule, UserModel, IUserFrontend>
    {
        public UserController(IUserFrontend frontend) : base(frontend)
        {
        }

        /// <summary>
        /// Shows the profile screen. Works like simple profile screen pusher
        /// </summary>
        public void ShowProfileScreen()
        {
            Frontend.ShowUserProfileScreen();
        }

        #region Personal info

        /// <summary>
        /// Saves the user data to the model and view storage (AKA profile button clicked).
        /// </summary>
        /// <param name="fields">Fields.</param>
        public void OnClickedSaveButtonOnProfile(List<IField> fields)
        {
            // Invalid answers stop the save before legal consent is recorded or anything is
            // stored.
            if (BaseModule<SurveysModule, SurveysModel>.Instance.Controller.ShowIncorrectAnswers(fields))
            {
                ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_ME_PLEASE);
                return;
            }
            
            BaseModule<LegalModule, LegalModel>.Instance?.AcceptLegalDocumentRus();
            // Saving is not awaited, so the main screen opens before the save finishes and save
            // errors are not seen here.
            Module.SaveUserData(fields).ConfigureAwait(false);
            ShowMainScreen();
        }

        /// <summary>
        /// Saves user data from personal info
        /// </summary>
        /// <param name="fields">Fields.</param>
        /// <param name="firstStart">If set to <c>true</c> first start.</param>
        public async Task SavePersonalSurvey(List<IField> fields, bool firstStart)
        {
            if (firstStart)
            {
                await OnSaveStartSurvey(fields);
            }
            else
            {
                OnSavePersonalSurvey(fields);
            }
        }

        /// <summary>
        /// When we asking user to enter some info at first start and user want to knows something about why we are asking this.
        /// Just saving current data, shows loading indicator and proceeds with the app. Data will be saved on server then.
        /// </summary>
        /// <param name="fields">Fields.</param>
        public async Task OnSaveStartSurvey(List<IField> fields)
        {
            if (BaseModule<SurveysModule, SurveysModel>.Instance.Controller.ShowIncorrectAnswers(fields))
            {
                ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO);
                return;
            }
            
            // The flag is set before saving so the saved module state records the start survey as
            // entered.
            Module.IsEnteredStartSurvey = true;
            await SaveUserInfoAndProceedApp(fields);
        }

        public void OnSavePersonalSurvey(List<IField> fields)
        {
            if (BaseModule<SurveysModule, SurveysModel>.Instance.Controller.ShowIncorrectAnswers(fields))
            {
                ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO);
                return;
            }
            
            // Not awaited; the profile screen opens while the save is still running.
            Module.SaveUserData(fields).ConfigureAwait(false);
            ShowProfileScreen();
        }

        #endregion

        #region user bio

        public async Task OnSaveStartBio(List<IField> fields)
        {
            if (BaseModule<SurveysModule, SurveysModel>.Instance.Controller.ShowIncorrectAnswers(fields))
            {
                ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO);
                return;
            }

            Module.IsEnteredStartBio = true;
            // Sign-up analytics runs only after saving and the app proceed call have returned.
            await SaveUserInfoAndProceedApp(fields);

            // The login flag is cleared after logging, so the sign-up event is sent once per login
            // need.
            if (BaseModule<UserModule, UserModel>.Instance.IsNeedToLogin)
            {
                LpAnalytics.SignUpAction("email");
                BaseModule<UserModule, UserModel>.Instance.SetIsNeedToLogin(false);
            }
        }

        #endregion

        /// <summary>
        /// Saves the user info, shows loading indicator and proceed with Engine.Instance.ProceedApp() which calls StartApp() which loads the first screen
        /// </summary>
        /// <returns>The user info and proceed to main screen.</returns>
        /// <param name="fields">Fields.</param>
        private async Task SaveUserInfoAndProceedApp(List<IField> fields)
        {
            // The indicator stays up; the next screen loaded by ProceedApp replaces it.
            ShowLoadingIndicator(I18N.PLEASE_WAIT);

            // Consent is recorded before the user data is saved, matching the profile save order.
            BaseModule<LegalModule, LegalModel>.Instance?.AcceptLegalDocumentRus();
            await Module.SaveUserData(fields);

            // Persists module flags such as IsEnteredStartSurvey before start-up continues.
            Module.Save();

            LpLogger.LOG_I("SaveUserInfoAndProceedApp() going with Engine.Instance.ProceedApp() which would cause StartApp()");
            // A full sync runs here so the new answers reach the server during start-up.
            Engine.Instance.ProceedApp(SyncType.FULL);
        }

        public void ShowStartBioScreen(bool firstStart)
        {
            BioAction model = new BioAction(firstStart);
            Frontend.ShowStartBioScreen(model);
        }

        #region PersonalInfo

        /// <summary>
        /// First-start variant: Next button and FirstStart true route saving through
        /// OnSaveStartSurvey.
        /// </summary>
        public void ShowStartSurveyScreen()
        {
            PersonalSurveyScreenAction model = new PersonalSurveyScreenAction
            {
                Header = I18N.APP_SURVEY_PROFILE_HEADER,
                ButtonText = I18N.NEXT,
                FirstStart = true,
                IsPersonalSurveyInfo = true
            };

            Frontend.ShowPersonalSurveyScreen(model);
        }

        /// <summary>
        /// Profile variant: Save button and FirstStart false route saving through
        /// OnSavePersonalSurvey.
        /// </summary>
        public void OnClickedToShowSurveyOnPersonalInfoScreen()
        {
            PersonalSurveyScreenAction model = new PersonalSurveyScreenAction
            {
                Header = I18N.APP_SURVEY_PROFILE_HEADER,
                ButtonText = I18N.SAVE,
                FirstStart = false,
                IsPersonalSurveyInfo = true
            };
            
            Frontend.ShowPersonalSurveyScreen(model);
        }

        #endregion

        public void OnShowLinkedAccounts()
        {
            Frontend.ShowLinkedAccountsScreen();
        }

        #region eula
        
        /// <summary>
        /// Checks the eula controls and return if eulas are accepted or not
        /// </summary>
        /// <returns><c>true</c>, if eula with answers was checked, <c>false</c> otherwise.</returns>
        /// <param name="fields">Fields.</param>
        /// <param name="confirmed">confirmed</param>
        [SkipAnalytics]
        public bool CheckEulaWithAnswers(List<IField> fields, bool confirmed)
        {
            // The non-short-circuit OR is fine for bools; consent counts as given when no checkbox
            // is shown or the user confirmed.
            var eulaOk = !BaseModule<LegalModule, LegalModel>.Instance.IsShouldShowPrivacyPolicyCheckBox() | confirmed;
            // All three checks always run so both the eula error and the invalid answers get shown
            // together.
            var isEulaError = !BaseModule<LegalModule, LegalModel>.Instance.Controller.ShowEulaErrorIfNeeded(eulaOk);
            var isIncorrectAnswers = BaseModule<SurveysModule, SurveysModel>.Instance.Controller.ShowIncorrectAnswers(fields);

            return (false == isEulaError && false == isIncorrectAnswers);
        }

        #endregion
        
        public void ShowRestoreAccountBottomSheet()
        {
            Frontend.ShowRestoreAccountBottomSheet();
        }
    }
}
