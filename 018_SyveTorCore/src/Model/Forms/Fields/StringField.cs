/*
 * Base for text-entered fields: CheckAndApplyAnswer handles blank input and space trimming, then
 * hands format rules to each subclass's CheckAnswer and stores the value only when it passes.
 */
using System;
using SyveTor.Core.Logger;
using SyveTor.Core.Texts;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public abstract class StringField : Field<string>
    {
        /// <summary>
        /// The placeholder argument is not passed on, so subclasses assign Placeholder themselves.
        /// </summary>
        public StringField(int id, int priority, bool required, string text, Meta meta = Meta.NotDefined,
            string placeholder = "", WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text, meta, whenShow)
        {
        }

        public override bool HasAnswer()
        {
            return !String.IsNullOrWhiteSpace(EnteredAnswer);
        }

        public override string GetAnswerValueFormattedString()
        {
            return EnteredAnswer;
        }

        public override bool CheckAndApplyAnswer(string answer, out string error)
        {
            error = null;
            if (String.IsNullOrWhiteSpace(answer) && !Required)
            {
                // A blank optional answer is stored unchanged, which may be null or whitespace.
                EnteredAnswer = answer;
                return true;
            }
            if (String.IsNullOrWhiteSpace(answer))
            {
                error = IsBio() ? string.Format(I18N.SURVEY_ERROR_INCORRECT_BIO, Placeholder.ToLower()) : I18N.SURVEY_ERROR_INCORRECT_SURVEY;
                return false;
            }
            // Only space characters are trimmed; tabs and newlines stay. Example: " 42 " becomes
            // "42" before CheckAnswer sees it.
            answer = answer.Trim(' ');
            if (CheckAnswer(answer, out error))
            {
                EnteredAnswer = answer;
                return true;
            }
            // On failure EnteredAnswer keeps its previous value.
            LpLogger.LOG_W("Detected incorrect answer for question: " + Id, null);
            return false;
        }

        internal abstract bool CheckAnswer(string answer, out string error);

        public override string GetAnswerToSendToServer()
        {
            return EnteredAnswer;
        }
    }
}
