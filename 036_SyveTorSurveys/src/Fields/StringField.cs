/*
 * Shared base for text-valued fields. CheckAndApplyAnswer handles blank input according to
 * Required, trims the rest and passes it to the subclass's CheckAnswer, storing it only when that
 * check passes and logging refused values, masked for personal metas. The stored text is both
 * shown and sent unchanged.
 */
using System;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Partner;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public abstract class StringField: Field<string>
    {
        protected StringField(int id, int priority, bool required, string title, Meta meta = Meta.NotDefined,
            string placeholder = "",WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, title, meta, whenShow: whenShow)
        {
        }

        internal abstract bool CheckAnswer(string answer, out string error);

        public override bool HasAnswer()
        {
            return !string.IsNullOrWhiteSpace(EnteredAnswer);
        }

        public override string GetAnswerValueFormattedString()
        {
            return EnteredAnswer;
        }

        public override bool CheckAndApplyAnswer(string answer, out string error)
        {
            error = null;
            // Optional blanks are stored as given, so null or whitespace can end up in
            // EnteredAnswer; HasAnswer then reports false.
            if (string.IsNullOrWhiteSpace(answer) && !Required)
            {
                EnteredAnswer = answer;
                return true;
            }

            if (string.IsNullOrWhiteSpace(answer))
            {
                if (IsBio())
                {
                    error = string.Format(I18N.SURVEY_ERROR_INCORRECT_BIO, Placeholder.ToLower());
                }
                else
                {
                    error = I18N.SURVEY_ERROR_INCORRECT_SURVEY;
                }
                return false;
            }

            answer = answer.Trim();
            // On failure the error comes from CheckAnswer and the previous answer is kept.
            if (CheckAnswer(answer, out error))
            {
                EnteredAnswer = answer;
                return true;
            }
            if (Meta == Meta.Email || Meta == Meta.Name || Meta == Meta.Surname || Meta == Meta.Phone)
            {
                answer = answer.GetMaskedValue();
            }
            LpLogger.LOG_W("Detected incorrect answer: (" + answer + ") for question: " + Id);
            return false;
        }

        public override string GetAnswerToSendToServer()
        {
            return EnteredAnswer;
        }

        public bool CheckLimitationIfNeeded(string text, out string resultText)
        {
            resultText = null;
            if (IsDoField)
            {
                // A null text compares false here, so nothing is cut; e.g. 250 characters give a
                // result cut by LimitLength(219) and true, while 219 characters leave resultText
                // null and return false.
                if ((PartnerModule.Instance?.SpecificSettings).IsNeedToUseCommentFieldLimit()
                    && text?.Length >= 220)
                {
                    resultText = text.LimitLength(219);
                    return true;
                }
            }
            return false;
        }
    }
}
