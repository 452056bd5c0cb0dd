using System;
using SyveTor.Core.Utils;
using SyveTor.Legal;
using SyveTor.Surveys.Model;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    /// <summary>
    /// Date field; the answer is held in the server date format and shown in the current one.
    /// </summary>
    [Serializable]
    public class DateField : StringField
    {
        public bool IsOnlyFutureDate { get; set; }

        public DateField(bool isOnlyFutureDate, int id, int priority, bool required, string title, Meta meta = Meta.NotDefined,
            string placeholder = "", WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, title, meta, placeholder, whenShow)
        {
            IsOnlyFutureDate = isOnlyFutureDate;
            Placeholder = String.IsNullOrWhiteSpace(placeholder) ? meta == Meta.Birthday ? I18N.PLACEHOLDER_BIRTHDAY : I18N.PLACEHOLDER_DATE : placeholder;
        }

        public override string GetAnswerValueFormattedString()
        {
            return LpDateTime.ParseFromServerDateFormat(EnteredAnswer, out DateTime date)
                ? LpDateTime.DateToStringCurrentFormat(date)
                : "";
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
            if (!LpDateTime.ParseFromServerDateFormat(answer, out DateTime date))
            {
                error = I18N.SURVEY_ERROR_INCORRECT_DATE;
                return false;
            }

            // A birthday lies in the past and keeps the partner's age rating.
            if (Meta == Meta.Birthday)
            {
                if (date >= DateTime.Now.Date)
                {
                    error = I18N.SURVEY_ERROR_INCORRECT_DATE;
                    return false;
                }

                var ageRating = LegalModule.Instance?.Model.AgeRating ?? 0;
                if (ageRating > 0 && date.AddYears(ageRating) > LpDateTime.Now.Date)
                {
                    error = string.Format(I18N.LEGAL_CANNOT_CHANGE_AGE_RESTRICTIONS, ageRating);
                    return false;
                }
                return true;
            }

            if (IsOnlyFutureDate && date < DateTime.Now.Date)
            {
                error = I18N.SURVEY_ERROR_INCORRECT_DATE_ONLY_IN_FUTURE;
                return false;
            }
            return true;
        }
    }
}
