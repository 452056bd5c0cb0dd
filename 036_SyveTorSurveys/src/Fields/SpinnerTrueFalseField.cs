/*
 * Yes/No drop-down built on SpinnerField: the two answers are handed to the base, which prepends
 * the not-selected entry, and the server receives "true", "false" or an empty string when nothing
 * is selected.
 */
using System;
using System.Collections.Generic;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class SpinnerTrueFalseField : SpinnerField
    {
        public SpinnerTrueFalseField(
            int id,
            int priority,
            bool required,
            string title,
            WhenShow whenShow = WhenShow.Default
        )
            : base(id, priority, required, title, new List<Answer>
            {
                Answer.LikeAsYesNo(Answer.TrueFalse.Yes, int.MaxValue - 1, I18N.YES),
                Answer.LikeAsYesNo(Answer.TrueFalse.No, int.MaxValue - 2 , I18N.NO)
            }, whenShow)
        {
            // Answers[0] is the not-selected entry added by SpinnerField, so the field starts
            // without a choice.
            EnteredAnswer = Answers[0];
        }

        public override string GetOldProtocolFormType()
        {
            return "toggle";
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

            // Decided by YesNoValue, not by the answer's Id as in SpinnerField.
            if (EnteredAnswer.YesNoValue == Answer.TrueFalse.Yes)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }
    }
}
