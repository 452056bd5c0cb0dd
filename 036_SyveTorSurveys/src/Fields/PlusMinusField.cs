/*
 * Integer stepper field bounded by MinValue and MaxValue, both inclusive; the default is applied
 * at construction and the value is sent as plain decimal text.
 */
using System;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class PlusMinusField : Field<int>
    {
        public PlusMinusField(int id, int priority, bool required, string title, int defaultValue, int minValue, int maxValue)
            : base(id, priority, false, title)
        {
            DefaultValue = defaultValue;
            MinValue = minValue;
            MaxValue = maxValue;
            SetAnswer(DefaultValue);
        }

        public override bool CheckAndApplyAnswer(int answer, out string error)
        {
            error = null;
            // Out-of-range values are refused with an empty error and the stored answer stays as
            // it was; e.g. with range 1..5, 6 is refused and the previous value kept.
            if (answer < MinValue || answer > MaxValue)
            {
                error = "";
                return false;
            }
            EnteredAnswer = answer;
            return true;
        }

        public override int GetDefaultAnswer()
        {
            return DefaultValue;
        }

        public override string GetAnswerValueFormattedString()
        {
            return EnteredAnswer.ToString();
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Default;
        }

        public override bool HasAnswer()
        {
            // Zero counts as no answer even when the range allows it, e.g. range -2..2 with 0
            // entered reports false.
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

        public override string GetAnswerToSendToServer()
        {
            return GetAnswerValueFormattedString();
        }
    }
}
