/*
 * Dropdown field whose Answers list begins with a NoSelect sentinel labelled with the placeholder
 * text, followed by the given options. The field starts on that sentinel, HasAnswer treats it as
 * empty, and a required field refuses to apply it. The server receives the selected answer's Id,
 * or an empty string while the sentinel is chosen.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Texts;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class SpinnerField : Field<Answer>
    {
        public SpinnerField(int id, int priority, bool required, string text, List<Answer> answers, WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text, Meta.NotDefined, whenShow)
        {
            // Clearing first keeps the sentinel at index 0, which GetDefaultAnswer and the initial
            // selection rely on.
            Answers.Clear();
            // The sentinel uses id int.MaxValue; SpinnerTrueFalseField uses the two ids just below
            // it for its fixed answers.
            Answers.Add(Answer.LikeAsYesNo(Answer.TrueFalse.NoSelect, int.MaxValue, I18N.PLACEHOLDER_NOT_SELECTED));
            Answers.AddRange(answers);
            Placeholder = I18N.PLACEHOLDER_NOT_SELECTED;
            EnteredAnswer = Answers[0];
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

            if (Required)
            {
                // The bio error uses the placeholder as-is, while StringField lowercases it. An
                // optional field may still store the sentinel, which HasAnswer then reports as
                // empty.
                if (answer == null || answer.YesNoValue == Answer.TrueFalse.NoSelect)
                {
                    error = IsBio() ? string.Format(I18N.SURVEY_ERROR_INCORRECT_BIO, Placeholder) : I18N.SURVEY_ERROR_INCORRECT_SURVEY;
                    return false;
                }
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
            return EnteredAnswer != null ? EnteredAnswer.Value : "";
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Default;
        }

        public override bool HasAnswer()
        {
            return EnteredAnswer != null && EnteredAnswer.YesNoValue != Answer.TrueFalse.NoSelect;
        }

        public override string GetAnswerToSendToServer()
        {
            return HasAnswer() ? "" + EnteredAnswer.Id : "";
        }
    }
}
