using SyveTor.Core.Logger;
using SyveTor.Partner.Model;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using SyveTor.User;
using SyveTor.User.Model;
using System.Linq;

namespace SyveTor.Backend
{
    public partial class BackendController
    {
        /// <summary>
        /// Keeps the profile got from a sign-in as the user's social account and puts its name,
        /// surname, email and birthday into the personal questions that have no answer yet.
        /// Values that are empty or that a question does not accept are skipped.
        /// </summary>
        private void FillSocialInfoToQuestionary(string id, string name, string surname, string email, string birthday, LpAuthorizationType type)
        {
            var userModule = UserModule.Instance;
            userModule.Model.SocialAccounts.Add(new SocialAccount(id, name, surname, email, birthday, type));

            FillSocialInfoToQuestion(userModule, Meta.Name, name);
            FillSocialInfoToQuestion(userModule, Meta.Surname, surname);
            FillSocialInfoToQuestion(userModule, Meta.Email, email);
            FillSocialInfoToQuestion(userModule, Meta.Birthday, birthday);
        }

        private static void FillSocialInfoToQuestion(UserModule userModule, Meta meta, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;

            foreach (var field in userModule.GetFields(meta).OfType<StringField>().Where(f => !f.HasAnswer()).ToList())
            {
                if (field.CheckAndApplyAnswer(value, out var error))
                {
                    userModule.OnFieldChanged(field);
                }
                else
                {
                    LpLogger.LOG_W($"FillSocialInfoToQuestionary: {meta} from the social network is not accepted by question {field.Id}: {error}");
                }
            }
        }

        /// <summary>
        /// Answers the yes/no consent question with the given id; the caller saves the user data.
        /// </summary>
        private void ApplyDotDigitalResult(int questionId, bool value)
        {
            var field = UserModule.Instance.GetFieldById(questionId) as SpinnerField;
            var answer = field?.Answers.FirstOrDefault(a => a.YesNoValue == (value ? Answer.TrueFalse.Yes : Answer.TrueFalse.No));
            if (answer == null)
            {
                LpLogger.LOG_W($"ApplyDotDigitalResult: no yes/no question with id {questionId}");
                return;
            }

            field.SetAnswer(answer);
            UserModule.Instance.OnFieldChanged(field);
        }
    }
}
