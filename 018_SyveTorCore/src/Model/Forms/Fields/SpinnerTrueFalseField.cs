/*
 * Yes/No dropdown built on SpinnerField: Answers become NoSelect, Yes, No in that order, it starts
 * unselected, and it sends "true" or "false" rather than answer ids.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Texts;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class SpinnerTrueFalseField : SpinnerField
    {
        public SpinnerTrueFalseField(int id, int priority, bool required, string text, WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text,
                new List<Answer>
                {Answer.LikeAsYesNo(Answer.TrueFalse.Yes, int.MaxValue - 1, I18N.YES), Answer.LikeAsYesNo(Answer.TrueFalse.No, int.MaxValue - 2, I18N.NO)}, whenShow)
        {
            // Answers[0] is the base's NoSelect sentinel, so this repeats the base's initial
            // selection.
            EnteredAnswer = Answers[0];
        }

        public override string GetOldProtocolFormType()
        {
            return "toggle";
        }

        public override bool HasAnswer()
        {
            return EnteredAnswer != null && EnteredAnswer.YesNoValue != Answer.TrueFalse.NoSelect;
        }

        public override string GetAnswerToSendToServer()
        {
            // While unselected the field sends an empty string.
            if (!HasAnswer())
            {
                return "";
            }
            return EnteredAnswer.YesNoValue == Answer.TrueFalse.Yes ? "true" : "false";
        }
    }
}
