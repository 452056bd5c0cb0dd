/*
 * Integer counter field shown as a number spinner; it starts at 1, accepts any integer without
 * checks, and sends the value as a decimal string.
 */
using System;
using SyveTor.Core.Texts;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class PlusMinusField : Field<int>
    {
        /// <summary>
        /// The required argument is ignored: the base always receives false.
        /// </summary>
        public PlusMinusField(int id, int priority, bool required, string text) : base(id, priority, false, text)
        {
            EnteredAnswer = 1;
        }

        public override bool CheckAndApplyAnswer(int answer, out string error)
        {
            error = null;
            EnteredAnswer = answer;
            return true;
        }

        public override string GetAnswerValueFormattedString()
        {
            return "" + EnteredAnswer;
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Default;
        }

        public override bool HasAnswer()
        {
            // Zero counts as no answer, so stepping down to 0 clears it; negative values still
            // count as answered.
            return EnteredAnswer != 0;
        }

        public override string GetOldProtocolFormType()
        {
            return "";
        }


        public override string GetProtocolFormType()
        {
            return "number";
        }

        public override string GetProtocolFormSubtype()
        {
            return "spinner";
        }

        /// <summary>
        /// Example: EnteredAnswer 3 is sent as "3".
        /// </summary>
        public override string GetAnswerToSendToServer()
        {
            return GetAnswerValueFormattedString();
        }
    }
}
