/*
 * Time-of-day text field whose range and default are fixed when it is constructed, relative to the
 * current local day. Bounds default to the whole day and are kept both as DateTime values for
 * checking and as "hh:mm" text in MinValue and MaxValue. Answers are parsed with LpDateTime's
 * server time format, checked inclusively against the bounds, shown in the current display format
 * and sent as entered.
 */
using System;
using SyveTor.Core.Utils;
using SyveTor.Surveys.Model;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class TimeField : StringField
    {
        private readonly DateTime _minValueDateTime;
        private readonly DateTime _maxValueDateTime;
        private readonly TimeSpan _defaultValueTimeSpan;

        public TimeField(int id, int priority, bool required, string title, Meta meta = Meta.NotDefined,
            string placeholder = "",WhenShow whenShow = WhenShow.Default, string minValue = "", string maxValue = "", string defaultValue = "")
            : base(id, priority, required, title, meta, placeholder, whenShow)
        {
            _minValueDateTime = DateTime.Now.Date;
            // The last tick of the day, so the default MaxValue text is "23:59" and any time up to
            // midnight passes.
            _maxValueDateTime = DateTime.Now.Date.AddDays(1).AddTicks(-1);
            _defaultValueTimeSpan = DateTime.Now.TimeOfDay;
            
            Placeholder = String.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_TIME : placeholder;
            
            if (!string.IsNullOrWhiteSpace(defaultValue))
            {
                // TimeSpan.Parse throws on text it cannot read; e.g. "9:05" becomes DefaultValue
                // "09:05", which is then applied as the answer.
                _defaultValueTimeSpan = TimeSpan.Parse(defaultValue);
                DefaultValue = _defaultValueTimeSpan.ToString(@"hh\:mm");
                SetAnswer(DefaultValue);
            }
            
            if (!string.IsNullOrWhiteSpace(minValue))
            {
                // Only the time of day is used later, so e.g. minValue "08:30" yields MinValue
                // "08:30" and a lower bound of 08:30.
                _minValueDateTime = DateTime.Now.Date.Add(TimeSpan.Parse(minValue));
            }
            
            MinValue = _minValueDateTime.TimeOfDay.ToString(@"hh\:mm");

            if (!string.IsNullOrWhiteSpace(maxValue))
            {
                _maxValueDateTime = DateTime.Now.Date.Add(TimeSpan.Parse(maxValue));
            }

            MaxValue = _maxValueDateTime.TimeOfDay.ToString(@"hh\:mm");
        }

        public override string GetOldProtocolFormType()
        {
            return "time";
        }

        public override string GetProtocolFormSubtype()
        {
            return "";
        }

        public override string GetProtocolFormType()
        {
            return "time";
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Default;
        }

        internal override bool CheckAnswer(string answer, out string error)
        {
            error = null;
            if (LpDateTime.ParseFromServerTimeFormat(answer, out var timeSpanResult))
            {
                var res = IsInsideMinMaxDiapazon(timeSpanResult);
                if (!res)
                {
                    // The message shows both bounds in the short time format of the current
                    // culture.
                    error = String.Format(I18N.DO_CANNOT_SELECT_DATE_TIME, _minValueDateTime.ToShortTimeString(), _maxValueDateTime.ToShortTimeString());
                }
                return res;
            }
            else
            {
                // Unparsable input is refused with an empty error.
                error = "";
                return false;
            }
        }
        private bool IsInsideMinMaxDiapazon(TimeSpan answer)
        {
            return (answer >= _minValueDateTime.TimeOfDay && answer <= _maxValueDateTime.TimeOfDay);
        }
        public override string GetAnswerValueFormattedString()
        {
            if (LpDateTime.ParseFromServerTimeFormat(EnteredAnswer, out TimeSpan dateTime))
            {
                return LpDateTime.TimeToStringCurrentFormat(dateTime);
            }

            // Text that does not parse is shown as stored.
            return EnteredAnswer;
        }

        public override string GetAnswerToSendToServer()
        {
            return EnteredAnswer;
        }

        public override string GetDefaultAnswer()
        {
            return DefaultValue;
        }
        
        public override bool HasAnswer()
        {
            // Requires a parsable, in-range value, so a stored time outside the bounds reports no
            // answer.
            return !string.IsNullOrWhiteSpace(EnteredAnswer) &&
                   LpDateTime.ParseFromServerTimeFormat(EnteredAnswer, out var answer) &&
                   IsInsideMinMaxDiapazon(answer);
        }
    }
}
