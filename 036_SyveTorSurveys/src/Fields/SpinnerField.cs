/*
 * Drop-down choice field whose first entry is a synthetic not-selected Answer built with
 * LikeAsYesNo, followed by the caller's answers in priority order. That first entry is the default
 * and the initial selection unless a positive default id matches. Selecting it counts as no
 * answer, so HasAnswer is false and an empty string is sent, while required fields refuse it in
 * CheckAndApplyAnswer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class SpinnerField : Field<Answer>
    {
        public SpinnerField(
            int id,
            int priority,
            bool required,
            string title,
            List<Answer> answers, 
            WhenShow whenShow = WhenShow.Default,
            int defaultValue = 0
        )
            : base(id, priority, required, title, whenShow: whenShow)
        {
            answers.Sort( Answer.PriorityComparator );

            // Clearing first keeps the not-selected entry at index 0, which GetDefaultAnswer and
            // the constructor rely on.
            Answers.Clear();
            Answers.Add(Answer.LikeAsYesNo(Answer.TrueFalse.NoSelect, int.MaxValue, I18N.PLACEHOLDER_NOT_SELECTED));
            Answers.AddRange(answers);
            Placeholder = I18N.PLACEHOLDER_NOT_SELECTED;

            if (defaultValue > 0)
            {
                // A positive default id with no matching answer leaves EnteredAnswer null rather
                // than falling back to the not-selected entry.
                EnteredAnswer = Answers.FirstOrDefault(a => a.Id == defaultValue);
            }
            else
            {
                EnteredAnswer = Answers[0];
            }
        }

        public override string GetOldProtocolFormType()
        {
            return "combobox";
        }

        public override string GetProtocolFormType()
        {
            return "select";
        }

        public override string GetProtocolFormSubtype()
        {
            return "dropdown";
        }

        public override bool CheckAndApplyAnswer(Answer answer, out string error)
        {
            error = null;
            if (answer == null && !Required)
            {
                return true;
            }
            // On a required field both null and the not-selected entry are refused; an optional
            // field stores the not-selected entry as given.
            if (Required && (answer == null || answer.YesNoValue == Answer.TrueFalse.NoSelect))
            {
                if (IsBio())
                {
                    // Bio fields insert the placeholder text as it is, not lowercased as in
                    // StringField.
                    error = string.Format(I18N.SURVEY_ERROR_INCORRECT_BIO, Placeholder);
                }
                else
                {
                    error = I18N.SURVEY_ERROR_INCORRECT_SURVEY;
                }
                return false;
            }
            
            EnteredAnswer = answer;
            return true;
        }

        public override Answer GetDefaultAnswer()
        {
            return Answers[0];
        } 

        public override string GetAnswerValueFormattedString()
        {
            if (EnteredAnswer != null)
            {
                return EnteredAnswer.Value;
            }
            return "";
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Default;
        }

        public override bool HasAnswer()
        {
            if (EnteredAnswer == null) return false;
                return EnteredAnswer.YesNoValue != Answer.TrueFalse.NoSelect;
        }

        public override string GetAnswerToSendToServer()
        {
            if (!HasAnswer())
            {
                return "";
            }
            return EnteredAnswer.Id.ToString();
        }
    }
}
