/*
 * Single-choice field over a priority-sorted answer list; the chosen Answer's Value is shown to
 * the user and its Id is sent to the server, with empty text when nothing is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Surveys.Model;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class RadioField : Field<Answer>
    {
        public RadioField(int id, int priority, bool required, string title, List<Answer> answers, WhenShow whenShow = WhenShow.Default, int defaultValue = -1) : base(id, priority, required, title, whenShow: whenShow)
        {
            // Sorts the caller's list in place before copying it into Answers.
            answers.Sort(Answer.PriorityComparator);

            Answers.AddRange(answers);
            Placeholder = I18N.PLACEHOLDER_NOT_SELECTED;
            // Only positive ids preselect; an id with no match leaves EnteredAnswer null.
            if (defaultValue > 0)
            {
                EnteredAnswer = Answers.FirstOrDefault(a=> a.Id == defaultValue) ;
            }
        }

        public override bool CheckAndApplyAnswer(Answer answer, out string error)
        {
            error = null;
            // A null answer on an optional field is accepted without clearing the stored answer.
            if (answer == null && !Required)
            {
                return !Required;
            }
            EnteredAnswer = answer;
            return true;
        }

        public override string GetOldProtocolFormType()
        {
            return "";
        }

        public override string GetProtocolFormType()
        {
            return "select";
        }

        public override string GetProtocolFormSubtype()
        {
            return "radio";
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
            return EnteredAnswer != null;
        }

        public override string GetAnswerToSendToServer()
        {
            if (EnteredAnswer != null)
            {
                // The server gets the Id, e.g. an answer with Id 12 sends "12".
                return EnteredAnswer.Id.ToString();
            }
            else
            {
                return "";
            }
        }
    }
}
