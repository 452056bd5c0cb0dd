using System;
using SyveTor.Core.Utils;
using SyveTor.Surveys.Model;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    /// <summary>
    /// E-mail field; the answer is sent as entered after trimming.
    /// </summary>
    [Serializable]
    public class EmailField : StringField
    {
        public EmailField(int id, int priority, bool required, string title, Meta meta = Meta.NotDefined,
            string placeholder = "", WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, title, meta, placeholder, whenShow)
        {
            Placeholder = String.IsNullOrWhiteSpace(placeholder) ? meta == Meta.Email ? I18N.PLACEHOLDER_EMAIL : I18N.PLACEHOLDER_DEFAULT : placeholder;
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Email;
        }

        public override string GetOldProtocolFormType()
        {
            return "edit-email";
        }

        public override string GetProtocolFormSubtype()
        {
            return "email";
        }

        public override string GetProtocolFormType()
        {
            return "text";
        }

        internal override bool CheckAnswer(string answer, out string error)
        {
            error = null;
            if (!RegularExpressions.IsEmailCorrect(answer))
            {
                error = I18N.SURVEY_ERROR_INCORRECT_EMAIL;
                return false;
            }
            return true;
        }
    }
}
