/*
 * Survey text field for e-mail input: it asks for the email keyboard, reports itself to the
 * protocol as text with subtype email, and accepts only answers that
 * RegularExpressions.IsEmailCorrect allows.
 */
using System;
using SyveTor.Core.Texts;
using SyveTor.Surveys.Model;
using SyveTor.Core.Utils;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class EmailField : StringField
    {
        public EmailField(int id, int priority, bool required, string text, Meta meta = Meta.NotDefined,
            string placeholder = "", WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text, meta, placeholder, whenShow)
        {
            // A blank placeholder becomes the email text only when Meta is Email, otherwise the
            // default text.
            Placeholder = string.IsNullOrWhiteSpace(placeholder) ? meta == Meta.Email ? I18N.PLACEHOLDER_EMAIL : I18N.PLACEHOLDER_DEFAULT : placeholder;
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
            // The answer arrives already space-trimmed and non-blank from
            // StringField.CheckAndApplyAnswer.
            if (!RegularExpressions.IsEmailCorrect(answer))
            {
                error = I18N.SURVEY_ERROR_INCORRECT_EMAIL;
                return false;
            }
            return true;
        }
    }
}
