/*
 * Survey date field whose answer is kept as a server-format date string. StringField trims and
 * blank-checks input before calling CheckAnswer here, which rejects unparseable dates, applies
 * birthday and age-rating rules when Meta is Birthday, and otherwise can forbid past dates.
 * GetAnswerValueFormattedString reparses the stored string for display in the current format.
 */
using System;
using SyveTor.Core.Texts;
using SyveTor.Legal;
using SyveTor.Surveys.Model;
using SyveTor.Core.Utils;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class DateField : StringField
    {
        public bool IsOnlyFutureDate { get; set; }

        public DateField(bool isOnlyFutureDate, int id, int priority, bool required, string text, Meta meta = Meta.NotDefined,
            string placeholder = "", WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text, meta, placeholder, whenShow)
        {
            IsOnlyFutureDate = isOnlyFutureDate;

            // A blank placeholder falls back to the birthday or the generic date text; StringField
            // does not apply the placeholder argument itself.
            Placeholder = string.IsNullOrWhiteSpace(placeholder) ? meta == Meta.Birthday ? I18N.PLACEHOLDER_BIRTHDAY : I18N.PLACEHOLDER_DATE : placeholder;
        }

        public override string GetAnswerValueFormattedString()
        {
            DateTime newDate;
            if (LpDateTime.ParseFromServerDateFormat(EnteredAnswer, out newDate))
            {
                return LpDateTime.DateToStringCurrentFormat(newDate);
            }
            // Empty or unparseable stored values display as an empty string.
            return "";
        }

        public override string GetOldProtocolFormType()
        {
            return "date";
        }

        public override string GetProtocolFormSubtype()
        {
            return "";
        }

        public override string GetProtocolFormType()
        {
            return "date";
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Default;
        }

        internal override bool CheckAnswer(string answer, out string error)
        {
            error = null;
            DateTime newDate;
            if (!LpDateTime.ParseFromServerDateFormat(answer, out newDate))
            {
                error = I18N.SURVEY_ERROR_INCORRECT_DATE;
                return false;
            }
            // Birthday fields reject today and any later day, and return before the
            // IsOnlyFutureDate check, so that flag has no effect on them.
            if (Meta == Meta.Birthday)
            {
                /* checking for age restrictions */
                if (newDate >= DateTime.Now.Date)
                {
                    error = I18N.SURVEY_ERROR_INCORRECT_DATE;
                    return false;
                }
                // If LegalModule.Instance is null the lifted comparison is false and the age check
                // is skipped. Example: with AgeRating 18, a birthday 17 years ago plus 18 years
                // lands one year ahead, so it is rejected.
                if (LegalModule.Instance?.Model.AgeRating > 0)
                {
                    if (newDate.AddYears(LegalModule.Instance.Model.AgeRating) > LpDateTime.Now.Date)
                    {
                        error = string.Format(I18N.LEGAL_CANNOT_CHANGE_AGE_RESTRICTIONS, LegalModule.Instance.Model.AgeRating);
                        return false;
                    }
                }
                return true;
            }

            if (IsOnlyFutureDate)
            {
                // Today itself passes; only days before today fail.
                if (newDate < DateTime.Now.Date)
                {
                    error = I18N.SURVEY_ERROR_INCORRECT_DATE_ONLY_IN_FUTURE;
                    return false;
                }
            }
            return true;
        }
    }
}
