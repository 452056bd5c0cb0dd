/*
 * Phone-number text field that pre-fills the partner's phone prefix, validates blank input as that
 * prefix, and checks numbers along one of two regular-expression paths chosen by an engine feature
 * flag. HasAnswer reuses CheckAnswer, so a stored number counts only if it would pass validation
 * again.
 */
using SyveTor.Core;
using System;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Partner;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using SyveTor.Texts;
using Object = System.Object;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class PhoneField : StringField
    {
        public PhoneField(int id, int priority, bool required, string title, Meta meta = Meta.NotDefined,
            string placeholder = "",WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, title, meta, placeholder, whenShow)
        {
            // StringField's constructor does not pass the placeholder on, so it is set here; a
            // blank one falls back to the phone placeholder for Meta.Phone and to the default one
            // otherwise.
            Placeholder = String.IsNullOrWhiteSpace(placeholder) ? meta == Meta.Phone ? I18N.PLACEHOLDER_PHONE : I18N.PLACEHOLDER_DEFAULT : placeholder;
            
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

        public override bool HasAnswer()
        {
            return CheckAnswer(EnteredAnswer, out _);
        }

        public override string GetProtocolFormSubtype()
        {
            return "phone";
        }

        public override string GetProtocolFormType()
        {
            return "text";
        }

        public override string GetDefaultAnswer()
        {
            // Empty without a partner module or when its settings ask for an empty field;
            // otherwise the prefix, or empty if that is null.
            return PartnerModule.Instance == null || PartnerModule.Instance.SpecificSettings.IsNeedToLeavePhoneFieldEmpty()
                ? string.Empty
                : PartnerModule.Instance.PhonePrefix ?? string.Empty;
        }

        public override bool CheckAndApplyAnswer(string answer, out string error)
        {
            // With prefix "+7", blank input is checked as "+7"; in the flagged branch of
            // CheckAnswer that bare prefix is always refused, either by the format check or by the
            // prefix comparison.
            string checkValue = String.IsNullOrWhiteSpace(answer) ? GetDefaultAnswer() : answer;
            return base.CheckAndApplyAnswer(checkValue, out error);
        }

        public string ProcessPlusesForInput(string initialString, out bool isChangedValue)
        {
            if (string.IsNullOrEmpty(initialString))
            {
                isChangedValue = false;
                return string.Empty;
            }
            // E.g. "123" becomes "+123"; "++123" becomes "+123", and Replace collapses every "++",
            // so "++1++2" becomes "+1+2".
            if (!initialString.StartsWith("+"))
            {
                isChangedValue = true;
                return "+" + initialString;
            }
            if (initialString.StartsWith("++")) 
            {
                isChangedValue = true;
                return initialString.Replace("++", "+");
            }
            isChangedValue = false;
            return initialString;
        }
        internal override bool CheckAnswer(string answer, out string error)
        {
            // When this flag is active, InputPhoneNumber decides the format; otherwise
            // IsPhoneCorrect does.
            if (SyveTor.Core.Engine.Instance.IsFeatureActive("phone_number_format_verification_off"))
            {
                if (!RegularExpressions.InputPhoneNumber( answer ))
                {
                    error = I18N.SURVEY_ERROR_INCORRECT_NUMBER;
                    return false;
                }
                if (PartnerModule.Instance?.PhonePrefix != null && answer == PartnerModule.Instance.PhonePrefix)
                {
                    error = I18N.SURVEY_ERROR_INCORRECT_NUMBER;
                    return false;
                }
            }
            else if (!RegularExpressions.IsPhoneCorrect(answer))
            {
                // The error mentions the missing "+" only when the answer lacks one.
                error = answer.StartsWith("+")
                    ? I18N.SURVEY_ERROR_INCORRECT_NUMBER
                    : string.Format(I18N.SURVEY_ERROR_INCORRECT_NUMBER_NO_PREFIX, "+");
                return false;
            }
            error = null;
            return true;
        }
    }
}
