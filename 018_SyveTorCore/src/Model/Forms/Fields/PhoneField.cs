/*
 * Phone field that starts pre-filled with the backend phone prefix and treats a value equal to
 * that prefix as unanswered. Validation first enforces a leading country code when the partner
 * setting requires a plus, then rejects the bare prefix and anything IsPhoneCorrect refuses.
 */
using System;
using SyveTor.Core.Texts;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class PhoneField : StringField
    {
        public PhoneField(int id, int priority, bool required, string text, Meta meta = Meta.NotDefined, string placeholder = "",
            WhenShow whenShow = WhenShow.Default) : base(id, priority, required, text, meta, placeholder, whenShow)
        {
            Placeholder = string.IsNullOrWhiteSpace(placeholder) ? meta == Meta.Phone ? I18N.PLACEHOLDER_PHONE : I18N.PLACEHOLDER_DEFAULT : placeholder;
            // Because of the pre-fill, a fresh field shows the prefix yet HasAnswer stays false
            // until more is typed.
            EnteredAnswer = GetDefaultAnswer();
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Phone;
        }

        public override string GetOldProtocolFormType()
        {
            return "edit-phone";
        }

        public override string GetProtocolFormSubtype()
        {
            return "phone";
        }

        public override string GetProtocolFormType()
        {
            return "text";
        }

        public override bool HasAnswer()
        {
            // The prefix here comes from LpBackend.Instance, while CheckAnswer compares against
            // Engine.Instance.Partner.PhonePrefix.
            return !String.IsNullOrWhiteSpace(EnteredAnswer) && GetDefaultAnswer() != EnteredAnswer;
        }

        public override string GetDefaultAnswer()
        {
            return LpBackend.Instance.PhonePrefix;
        }

        internal override bool CheckAnswer(string answer, out string error)
        {
            error = null;
            if (PartnerSpecificSettings.IsPhoneNumberRequiredPlus() && !RegularExpressions.IsPhoneWithCountryCode(answer))
            {
                // The error text is formatted with a literal plus sign.
                error = string.Format(I18N.SURVEY_ERROR_INCORRECT_NUMBER_NO_PREFIX, "+");
                return false;
            }
            if (answer == Engine.Instance.Partner.PhonePrefix || !RegularExpressions.IsPhoneCorrect(answer))
            {
                error = I18N.SURVEY_ERROR_INCORRECT_NUMBER;
                return false;
            }
            return true;
        }
    }
}
