/*
 * Single-choice radio field over a fixed list of Answer objects, reported as select with subtype
 * radio. No option is preselected; the display uses the chosen answer's Value and the server
 * receives its Id.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Texts;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class RadioField : Field<Answer>
    {
        public RadioField(int id, int priority, bool required, string text, List<Answer> answers, WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text, Meta.NotDefined, whenShow)
        {
            // Options are appended to the Answers list the base provides, with no placeholder
            // entry, unlike SpinnerField.
            Answers.AddRange(answers);
            Placeholder = I18N.PLACEHOLDER_NOT_SELECTED;
        }

        public override bool CheckAndApplyAnswer(Answer answer, out string error)
        {
            error = null;
            // For an optional field a null answer returns true and keeps any earlier selection.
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
            return EnteredAnswer != null ? EnteredAnswer.Value : "";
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
            // Example: an answer with Id 7 is sent as "7"; no selection sends an empty string.
            return EnteredAnswer != null ? "" + EnteredAnswer.Id : "";
        }
    }
}
