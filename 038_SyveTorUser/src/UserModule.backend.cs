using System.Linq;
using SyveTor.Surveys.Model;

namespace SyveTor.User
{
    public partial class UserModule
    {
        /// <summary>
        /// True when some required personal (bio) question has no answer yet.
        /// </summary>
        public bool HasBioRequiredNoAnsweredQuestions()
        {
            return Model.Fields.Any(arg => arg.IsBio() && arg.Required && !arg.HasAnswer());
        }

        /// <summary>
        /// True when every required personal (bio) question is answered, also when there is none.
        /// </summary>
        public bool IsAllRequiredQuestionsAnswered()
        {
            return !HasBioRequiredNoAnsweredQuestions();
        }

        /// <summary>
        /// True when the email question is the only required personal (bio) question, so signing
        /// in needs nothing but an email.
        /// </summary>
        public bool IsOnlyEmailRequired()
        {
            var required = Model.Fields.Where(arg => arg.IsBio() && arg.Required).ToList();
            return required.Count == 1 && required[0].Meta == Meta.Email;
        }
    }
}
