/*
 * Keeps the user's personal-info fields: it builds them from the partner info, stores the answers
 * the user enters and decides when the bio, survey and login screens should appear. Entered
 * answers go through SaveUserData and SetShouldSendPersonalInfo, which set three model flags.
 * These flags decide whether the answers go out in a SendUserData request (when
 * UserDataServerAddress is set) or are written into the next sync request. ProceedWithSyncRequest
 * writes them and sets _personalInfoWrittenInSync, and ProceedWithSyncResponse then clears
 * HasUnsentPersonalInfo, so the request must come before the response. The module also keeps the
 * profile image in the disk cache under one fixed file name, holds restore-account cards, and
 * records in LoadAsync whether its cache had to be recreated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Images;
using SyveTor.Images.Model;
using SyveTor.Partner;
using SyveTor.Partner.Model;
using SyveTor.Partner.Utils;
using SyveTor.User.Model;
using SyveTor.User.Tasks;
using SyveTor.Surveys;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using SyveTor.Content.Utils;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Texts;

namespace SyveTor.User
{
    public partial class UserModule : ControllableModule<UserModule, UserModel, UserController, IUserFrontend>, IPartnerInfoHandler, ISyncHandler, ILinkableQuestions, ICardHandler
    {
        /// <summary>
        /// When true, both NeedToShowSurvey and NeedToShowSpecialSurvey return false at once.
        /// </summary>
        internal bool IsEnteredStartSurvey { get; set; }
        /// <summary>
        /// When true, NeedToShowStartBioScreen(WhenShow) and ShouldAnswerToBioQuestions return
        /// false; ClearBioInfoWhenLogout sets it back to false.
        /// </summary>
        public bool IsEnteredStartBio { get; set; }
        public bool IsNeedToLogin => Model.IsNeedToLogin;
        /// <summary>
        /// Set only by LoadAsync, and true when the cache file was missing or could not be loaded.
        /// </summary>
        public bool IsCacheRecreated { get; private set; }

        // Set when the last sync request carried the entered personal info.
        private bool _personalInfoWrittenInSync;

        /// <summary>
        /// Takes the first field with Meta.Name from all fields, bio or not, and is null when there
        /// is no such field; Email below works the same way.
        /// </summary>
        public string Name => Model.Fields.FirstOrDefault(arg => arg.Meta == Meta.Name)?.GetAnswerValueFormattedString();

        public string Email => Model.Fields.FirstOrDefault(arg => arg.Meta == Meta.Email)?.GetAnswerValueFormattedString();

        public IList<Account> LinkedAccounts => Model.LinkedAccounts;

        public LPImage UserProfileImage
        {
            get
            {
                // When the fixed file is in the disk cache, every read replaces Model.Image with a
                // new 100x100 LPImage that points to it; otherwise the stored image is returned,
                // which may be null.
                var imageFileExist = ImagesModule.Instance.DiskCache.IsImageExist("UserImage.jpeg");
                if (imageFileExist)
                    Model.Image = new LPImage(new ImageSize(100, 100), "", "")
                    {
                        FileName = "UserImage.jpeg"
                    };
                return Model.Image;
            }
        }

        /// <summary>
        /// Chooses the sync type that SaveUserData uses.
        /// </summary>
        private bool AllowSkipSyncSections => PartnerModule.Instance.SpecificSettings.AllowSkipSyncTag();

        /// <summary>
        /// Returns fields whose Meta matches any of the given values, so calling it with no values
        /// gives an empty sequence.
        /// </summary>
        public IEnumerable<IField> GetFields(params Meta[] metaType)
        {
            return Model.Fields.Where(f => metaType.Contains(f.Meta));
        }

        public IField GetFieldById(int id)
        {
            return Model.Fields.FirstOrDefault(f => f.Id == id);
        }

        /// <summary>
        /// Any field change marks the personal info as unsent and picks the route that will carry
        /// it.
        /// </summary>
        public void OnFieldChanged(IField field)
        {
            SetShouldSendPersonalInfo();
        }

        /// <summary>
        /// Only an accepted response changes the flags; after a rejection
        /// NeedToSendUserDataToPersonalInfoServer stays true, so the next
        /// PrepareUserDataToSaveIfNeeded or SaveUserData sends again.
        /// </summary>
        private async Task SendUserData()
        {
            var task = new LpTask<SendUserDataResponse>();
            var response = await task.ExecuteAsync(new SendUserDataRequest());
            if (response.Accepted)
            {
                // Once the server has accepted the data, the answers are also queued for the next
                // sync; TransferDataToPisServerIfNeeded may clear this again.
                Model.NeedToSendUserDataInSync = true;
                Model.NeedToSendUserDataToPersonalInfoServer = false;
            }
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // Syncs of type FullSyncWithoutDtd never carry personal info.
            if (syncType.HasFlag(SyncType.FullSyncWithoutDtd))
                return;

            // The answers are written only when they are unsent and the sync route has been chosen
            // (or opened by an accepted SendUserData).
            if (this.Model.HasUnsentPersonalInfo && this.Model.NeedToSendUserDataInSync)
            {
                writer.WriteStartElement("user-entered-personal-info");
                this.WriteQuestions(writer);
                writer.WriteEndElement();
                // Remembered so that the matching sync response can mark the info as sent; replies
                // to requests that carried no info are ignored.
                _personalInfoWrittenInSync = true;
            }
        }

        /// <summary>
        /// A sync reply means the personal info written into its request has reached the server,
        /// so nothing is left unsent.
        /// </summary>
        public void ProceedWithSyncResponse(XElement element)
        {
            if (!_personalInfoWrittenInSync)
                return;

            // Resetting the marker first means a later reply to a request without personal info
            // leaves HasUnsentPersonalInfo alone.
            _personalInfoWrittenInSync = false;
            Model.HasUnsentPersonalInfo = false;
            Save();
        }

        /// <summary>
        /// The partner info lists the personal-info questions as "field" elements under
        /// "personal-info", in the field format of forms (type/subtype, meta, when-show). A question
        /// that is asked again keeps the answer already entered for it.
        /// </summary>
        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            if (!element.Contains("personal-info"))
                return;

            // The new list is built in full before the model is replaced. An old answer carries
            // over only when a field keeps its id and EqualsWithoutAnswer holds.
            var fields = new List<IField>();
            foreach (var fieldElement in element.GetElementsList("personal-info", "field"))
            {
                var field = ParsePersonalInfoField(fieldElement);
                var oldField = Model.Fields.FirstOrDefault(f => f.Id == field.Id);
                if (oldField != null && oldField.HasAnswer() && field.EqualsWithoutAnswer(oldField))
                    field.SetEnteredAnswerForOtherField(oldField);
                fields.Add(field);
            }

            // Fields that are missing from the new partner info are dropped together with their
            // answers.
            Model.Fields.Clear();
            Model.Fields.AddRange(fields);
            Save();
        }

        private IField ParsePersonalInfoField(XElement element)
        {
            // A non-numeric id or priority makes Convert.ToInt32 throw FormatException, which ends
            // ProceedWithPartnerInfoResponse before Model.Fields is touched.
            var id = Convert.ToInt32(element.GetAttributeValue("id"));
            var priority = Convert.ToInt32(element.GetAttributeValue("priority"));
            // Only the exact text "true" makes a field required; placeholder falls back to an
            // empty string, and an unknown when-show keeps WhenShow.Default.
            var required = element.GetAttributeValue("required") == "true";
            var title = element.GetCData("title");
            var placeholder = element.GetCData("placeholder") ?? "";
            var meta = this.ParseMetaData(element.GetAttributeValue("meta"));
            var whenShow = WhenShow.Default;
            switch (element.GetAttributeValue("when-show"))
            {
                case "first-launch": whenShow = WhenShow.FirstLaunch; break;
                case "second-launch": whenShow = WhenShow.SecondLaunch; break;
                case "after-validation": whenShow = WhenShow.AfterValidation; break;
            }

            // Kinds other than phone, e-mail and choices are asked as one-line text.
            switch (element.GetAttributeValue("type") + "/" + element.GetAttributeValue("subtype"))
            {
                // The key joins type and subtype with a slash, so type "select" with subtype
                // "checkbox" becomes "select/checkbox" and falls through to a one-line text box.
                case "text/phone":
                    return new PhoneField(id, priority, required, title, meta, placeholder, whenShow);
                case "text/email":
                    return new EmailField(id, priority, required, title, meta, placeholder, whenShow);
                case "select/radio":
                    // Radio answers are read from "answer" elements under "answers"; radio fields
                    // take no meta and no placeholder.
                    var answers = element.GetElementsList("answers", "answer")
                        .Select(a => new Answer(Convert.ToInt32(a.GetAttributeValue("id")), Convert.ToInt32(a.GetAttributeValue("priority")), a.Value))
                        .ToList();
                    return new RadioField(id, priority, required, title, answers, whenShow);
                default:
                    return new TextBoxField(TextBoxType.OneLine, id, priority, required, title, meta, placeholder, whenShow);
            }
        }

        public async Task<bool> TransferDataToPisServerIfNeeded(List<IField> fields)
        {
            // Without a personal-info server address nothing is transferred and the flags stay as
            // they are.
            if (string.IsNullOrWhiteSpace(Model.UserDataServerAddress))
                return false;

            var changesTypes = this.WereChangesInEnteredAnswers(fields);

            // When the entered answers have no changes, every send flag is cleared, because there
            // is nothing left to deliver.
            if (changesTypes == QuestionChangesTypes.None)
            {
                Model.HasUnsentPersonalInfo = false;
                Model.NeedToSendUserDataInSync = false;
                Model.NeedToSendUserDataToPersonalInfoServer = false;

                return false;
            }

            // A Client change while earlier answers are still unsent returns false without saving,
            // which leaves them to the route already pending.
            if (changesTypes == QuestionChangesTypes.Client
                && Model.HasUnsentPersonalInfo)
            {
                return false;
            }

            // Returns false when SaveUserData rejects the answers because required ones are
            // missing.
            if (!await SaveUserData(fields))
                return false;

            // SaveUserData may set NeedToSendUserDataInSync through SetShouldSendPersonalInfo;
            // once the server has accepted the answers, clearing it here stops the same answers
            // from also being written into the next sync.
            if (!Model.NeedToSendUserDataToPersonalInfoServer)
            {
                Model.NeedToSendUserDataInSync = false;
            }

            return true;
        }

        /// <summary>
        /// GetPersonalBioFields sorts Model.Fields and returns its bio fields. Each answered one is
        /// copied onto the field with the same id and shape and marked unsent; unlike SaveUserData,
        /// no sync is started here.
        /// </summary>
        public async Task PrepareUserDataToSaveIfNeeded()
        {
            var serverFields = Instance.GetPersonalBioFields();
            var localFields = Model.Fields;

            foreach (var serverField in serverFields)
                if (serverField.HasAnswer())
                {
                    var localfield = localFields.FirstOrDefault(arg => arg.Id == serverField.Id);
                    if (localfield != null && localfield.EqualsWithoutAnswer(serverField))
                    {
                        localfield.SetEnteredAnswerForOtherField(serverField);
                        SetShouldSendPersonalInfo();
                    }
                }

            Save();

            // SendUserData runs only when at least one field has an answer and the server route is
            // pending.
            if (localFields.Any(arg => arg.HasAnswer()) && Model.NeedToSendUserDataToPersonalInfoServer)
                await SendUserData();
        }

        public async Task<bool> SaveUserData(List<IField> fields)
        {
            // If the answer check fails, the method returns false before any field or flag is
            // changed.
            if (!SurveysModule.Instance.CheckAllAnswersEntered(fields))
                return false;

            var localFields = Model.Fields;

            // Each answered field that has a local field with the same id and shape gives its
            // answer to that field and marks it unsent; fields with no local match are ignored.
            foreach (var serverField in fields)
                if (serverField.HasAnswer())
                {
                    var localfield = localFields.FirstOrDefault(arg => arg.Id == serverField.Id);
                    if (localfield != null && localfield.EqualsWithoutAnswer(serverField))
                    {
                        localfield.SetEnteredAnswerForOtherField(serverField);
                        SetShouldSendPersonalInfo();
                    }
                }

            Save();


            // When no field has an answer, there is no send and no sync, but true is still
            // returned.
            if (Model.Fields.Any(arg => arg.HasAnswer()))
            {
                if (Model.NeedToSendUserDataToPersonalInfoServer)
                    await SendUserData();

                // UserOnly is always added, so the result is either
                // FullSyncWithoutCardsAndSections | SectionOnly | UserOnly or Full | UserOnly.
                var syncType = AllowSkipSyncSections 
                                ? SyncType.FullSyncWithoutCardsAndSections | SyncType.SectionOnly
                                : SyncType.Full;
                syncType |= SyncType.UserOnly;

                await Engine.Instance.SyncAsync(syncType);
            }

            // The result reflects only the answer check; a rejected SendUserData still returns
            // true.
            return true;
        }

        /// <summary>
        /// Exactly one route is picked. With no server address the answers go in the sync; with an
        /// address they go to the server, and only an accepted SendUserData turns the sync flag on.
        /// </summary>
        public void SetShouldSendPersonalInfo()
        {
            Model.HasUnsentPersonalInfo = true;
            if (string.IsNullOrWhiteSpace(Model.UserDataServerAddress))
            {
                Model.NeedToSendUserDataToPersonalInfoServer = false;
                Model.NeedToSendUserDataInSync = true;
            }
            else
            {
                Model.NeedToSendUserDataToPersonalInfoServer = true;
                Model.NeedToSendUserDataInSync = false;
            }
        }

        public List<IField> GetPersonalBioFields()
        {
            // A null or empty field list gives a new empty list without sorting anything.
            if (Model.Fields == null || Model.Fields.Count == 0)
                return new List<IField>();

            // Sorts Model.Fields in place using the fields' own ordering, and sorts each field's
            // answers by priority, so callers see ordered results.
            Model.Fields.Sort();
            foreach (var question in Model.Fields)
                question.Answers?.Sort(Answer.PriorityComparator);

            return Model.Fields.Where(question => question.IsBio()).ToList();
        }

        public bool HasBioNoAnsweredQuestions()
        {
            // True when at least one bio field has no answer, whether or not it is required.
            return Model.Fields.Where(question => question.IsBio()).Count(arg => !arg.HasAnswer()) > 0;
        }

        public bool NeedToShowStartBioScreen(WhenShow actualWhenShow)
        {
            if (IsEnteredStartBio)
                return false;

            // For WhenShow.Default this is always false, because IsFeaturePerfomed returns false
            // for it.
            return HasBioNoAnsweredQuestions() && IsFeaturePerfomed(actualWhenShow);
        }

        /// <summary>
        /// Looks only at feature flags, never at the fields; the first-launch feature shows the
        /// screen on every launch.
        /// </summary>
        public bool NeedToShowLoginScreen(bool isFirstStart, bool hasValidation)
        {
            if (Engine.Instance.IsFeatureActive("enter-personal-info-at-first-launch"))
                return true;
            if (Engine.Instance.IsFeatureActive("enter-personal-info-at-second-launch") && !isFirstStart)
                return true;
            if (Engine.Instance.IsFeatureActive("enter-personal-info-after-validation") & hasValidation)
                return true;
            return false;
        }

        public bool NeedToShowStartBioScreen(bool isFirstStart, bool hasValidation)
        {
            // Shows the screen only when a required bio field has no answer; optional unanswered
            // bio fields never trigger it.
            var requiredBioToFill = Model.Fields.Count(arg => arg.IsBio() && arg.Required && !arg.HasAnswer());
            if (requiredBioToFill > 0)
            {
                if (Engine.Instance.IsFeatureActive("enter-personal-info-at-first-launch"))
                    return true;
                if (Engine.Instance.IsFeatureActive("enter-personal-info-at-second-launch") && !isFirstStart)
                    return true;
                if (Engine.Instance.IsFeatureActive("enter-personal-info-after-validation") & hasValidation)
                    return true;

                return false;
            }

            return false;
        }

        public bool ShouldAnswerToBioQuestions()
        {
            if (IsEnteredStartBio)
                return false;

            return HasBioNoAnsweredQuestions();
        }

        /// <summary>
        /// Turns a WhenShow value into its feature-flag name; Default has no flag and gives false.
        /// </summary>
        private static bool IsFeaturePerfomed(WhenShow actualWhenShow)
        {
            switch (actualWhenShow)
            {
                case WhenShow.FirstLaunch:
                    return Engine.Instance.IsFeatureActive("enter-personal-info-at-first-launch");

                case WhenShow.SecondLaunch:
                    return Engine.Instance.IsFeatureActive("enter-personal-info-at-second-launch");

                case WhenShow.AfterValidation:
                    return Engine.Instance.IsFeatureActive("enter-personal-info-after-validation");

                default:
                    return false;
            }
        }

        /// <summary>
        /// Covers only non-bio fields with no WhenShow of their own. On the second launch a
        /// first-launch feature still shows the survey if required answers are missing; for
        /// Default, required answers must be missing.
        /// </summary>
        public bool NeedToShowSurvey(WhenShow actualWhenShow)
        {
            if (IsEnteredStartSurvey)
                return false;

            // Only non-bio questions with WhenShow.Default count here; if all of them are
            // answered, the method returns false.
            var questionsList = Model.Fields.Where(arg => !arg.IsBio() && arg.WhenShow == WhenShow.Default).ToList();

            if (questionsList.Count(arg => !arg.HasAnswer()) == 0)
                return false;

            var hasRequiredUnanswered = questionsList.Where(item => item.Required).Count(arg => !arg.HasAnswer()) > 0;

            bool resultSecondLaunch = false;
            switch (actualWhenShow)
            {
                case WhenShow.FirstLaunch:
                case WhenShow.AfterValidation:
                    resultSecondLaunch = IsFeaturePerfomed(actualWhenShow);
                    break;
                case WhenShow.SecondLaunch:
                    // For example, on the second launch with only the first-launch feature active,
                    // the survey shows only when a required Default question has no answer.
                    resultSecondLaunch = IsFeaturePerfomed(actualWhenShow) || IsFeaturePerfomed(WhenShow.FirstLaunch) & hasRequiredUnanswered;
                    break;
                case WhenShow.Default:
                    // The after-validation feature never counts for Default, and a required answer
                    // must still be missing.
                    resultSecondLaunch = IsFeaturePerfomed(WhenShow.FirstLaunch) || IsFeaturePerfomed(WhenShow.SecondLaunch);
                    resultSecondLaunch &= hasRequiredUnanswered;
                    break;
            }

            return resultSecondLaunch;
        }

        /// <summary>
        /// Returns true when an unanswered non-bio field is tagged with the same WhenShow as
        /// actualState; no feature flag is checked, and Default never matches.
        /// </summary>
        public bool NeedToShowSpecialSurvey(WhenShow actualState)
        {
            if (IsEnteredStartSurvey)
                return false;

            var questionsList = Model.Fields.Where(arg => !arg.IsBio() && !arg.HasAnswer()).ToList();

            if (questionsList.Where(question => question.WhenShow == WhenShow.FirstLaunch).ToList().Count > 0 && actualState == WhenShow.FirstLaunch)
                return true;

            if (questionsList.Where(question => question.WhenShow == WhenShow.SecondLaunch).ToList().Count > 0 && actualState == WhenShow.SecondLaunch)
                return true;

            if (questionsList.Where(question => question.WhenShow == WhenShow.AfterValidation).ToList().Count > 0 && actualState == WhenShow.AfterValidation)
                return true;
            return false;
        }

        public async Task<SyncResponse> RestoreAccount(string validEmailAnswer)
        {
            Instance.Controller.ShowLoadingIndicator(I18N.EMAIL_VERIFICATION_WAITING_TEXT, 0.7f);

            // The email field is found by Meta.Email; if there is none, null is returned and no
            // sync is made.
            var emailQuestion = Model.Fields.FirstOrDefault(arg => arg.Meta == Meta.Email);


            if (emailQuestion == null)
            {
                LpLogger.LOG_W("UserModule.RestoreAccount: Email question doesn't exist! Coupon should be turned off!", null);
                return null;
            }

            (emailQuestion as EmailField).SetAnswer(validEmailAnswer);

            LpLogger.LOG_I("UserModule.RestoreAccount: email is correct, sending Sync with entered email", null);

            // SaveUserData may already run its own sync, and the UserOnly sync below follows it;
            // the response of that second sync is returned.
            await Instance.SaveUserData(new List<IField>() { emailQuestion });
            var response = await Engine.Instance.SyncAsync(SyncType.UserOnly);

            Instance.Controller.HideLoadingIndicator();

            return response;
        }

        public List<IField> GetPersonalSurveyFields()
        {
            Model.Fields.Sort();

            foreach (var question in Model.Fields)
                question.Answers?.Sort(Answer.PriorityComparator);

            // The unanswered first-launch non-bio questions are the only start fields.
            var startFields = Model.Fields.Where(
                question => question.WhenShow == WhenShow.FirstLaunch && !question.HasAnswer() && !question.IsBio()).ToList();

            var questions = Model.Fields.Where(question => !question.IsBio()).ToList();

            // With exactly one such question only that one is returned; with none or more than
            // one, for example two, every non-bio field is returned.
            if (questions.Count(question => question.WhenShow == WhenShow.FirstLaunch && !question.HasAnswer()) == 1)
                return startFields;
            else
                return questions;
        }

        public bool AllFieldsAreFilled()
        {
            // Covers bio fields as well, and is true for an empty field list.
            return Model.Fields.All(question => question != null && question.HasAnswer());
        }


        public string GetFullUserName()
        {
            string firstName = GetFirstUserName();
            string secondName = "";

            foreach (var field in GetPersonalBioFields())
            {
                if (field.Meta == Meta.Surname)
                {
                    // If more than one bio field has Meta.Surname, the last one in sorted order
                    // wins.
                    secondName = field.GetAnswerValueFormattedString();
                }
            }

            // Null only when both parts are blank; when just one part is present, Trim removes the
            // extra space around the join.
            if (string.IsNullOrWhiteSpace(firstName) && string.IsNullOrWhiteSpace(secondName))
                return null;

            return (firstName + " " + secondName).Trim();
        }

        public string GetFirstUserName()
        {
            string firstName = "";

            // Only bio fields are searched, unlike the Name property, and the last Meta.Name match
            // wins; a blank result becomes null.
            foreach (var field in GetPersonalBioFields())
            {
                if (field.Meta == Meta.Name)
                {
                    firstName = field.GetAnswerValueFormattedString();
                }
            }

            if (string.IsNullOrWhiteSpace(firstName))
                return null;

            return firstName.Trim();
        }

        public async Task SetProfileImageAsync(byte[] bytes)
        {
            // Makes sure Model.Image exists so the bytes are stored under the fixed file name
            // before the module is saved.
            CreateUserImage();
            await ImagesModule.Instance.DiskCache.SaveImageAsync(Model.Image, bytes);
            await SaveAsync();
        }

        private void CreateUserImage()
        {
            // Uses the same file name that the UserProfileImage getter looks for.
            if (Model.Image == null)
                Model.Image = new LPImage(new ImageSize(100, 100), "", "")
                {
                    FileName = "UserImage.jpeg"
                };
        }

        public void DeleteUserProfileImage()
        {
            if (Model.Image == null)
                return;
            // Failures are logged and swallowed; if Remove throws, Model.Image stays set and
            // nothing is saved.
            try
            {
                Model.Image?.Remove();
                Model.Image = null;
                Save();
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("Delete profile image", ex);
            }
        }

        public bool NeedToShowSurveyOnProfileScreen()
        {
            // True when GetPersonalSurveyFields returns at least one field.
            return GetPersonalSurveyFields().Count > 0;
        }

        public string GetFormattedSurveyCounterForUserProfileScreen()
        {
            var surveysFields = GetPersonalSurveyFields();
            // Gives answered over total, such as "2/5", counted on the same list the profile
            // screen shows.
            return surveysFields.Count(arg => arg.HasAnswer()) + "/"
                   + surveysFields.Count;
        }

        public void ClearBioInfoWhenLogout()
        {
            // Only bio answers are reset; survey answers and the send flags are kept.
            foreach (var field in GetPersonalBioFields())
                field.ResetAnswerToDefault();

            // Clearing this lets the start bio screen appear again for the next user.
            IsEnteredStartBio = false;
            DeleteUserProfileImage();
            Save();
        }

        public bool CanDeleteAccount(Account account)
        {
            return false;
        }

        public Task<bool> DeleteAccount(Account account)
        {
            return Task.FromResult(false);
        }

        public void SetIsNeedToLogin(bool value)
        {
            Model.IsNeedToLogin = value;
            Save();
        }

        public override async Task<bool> LoadAsync()
        {
            // The file's existence is checked before the base load, so a file created by that load
            // still counts as recreated.
            var isCacheExist = Engine.Instance.CacheController.IsFileExists(CacheFileName);
            var loadSuccess = await base.LoadAsync();

            // For example, a file that was there but failed to load gives IsCacheRecreated true
            // together with a false result.
            IsCacheRecreated = !isCacheExist || !loadSuccess;

            return loadSuccess;
        }

        public Card UpdateCard(XElement element, string type)
        {
            // Only the "restore-account" type is handled; any other type returns null and changes
            // nothing.
            if (type == "restore-account")
            {
                RestoreAccountCard card = RestoreAccountCard.Create(element);

                this.Model.RestoreAccountCards.SwapOrAddCard(card);

                return card;
            }

            return null;
        }

        public void RemoveCard(int id)
        {
            // Removes every card with that id; an unknown id leaves the list unchanged.
            this.Model.RestoreAccountCards.RemoveAll(c => c.Id == id);
        }

        public IList<Card> GetCards()
        {
            // A new list is returned, so changing it does not change the model's card list.
            var result = new List<Card>();
            result.AddRange(this.Model.RestoreAccountCards);
            return result;
        }
    }
}
