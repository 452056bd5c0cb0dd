/*
 * Time field that validates input against the server time format, then converts between AM/PM and
 * 24-hour styles as needed for display and for sending. Helpers such as IsAmPm come from the
 * static import of LpDateTime.
 */
using System;
using static SyveTor.Core.Utils.LpDateTime;
using SyveTor.Core.Texts;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class TimeField : StringField
    {
        public TimeField(int id, int priority, bool required, string text, Meta meta = Meta.NotDefined,
            string placeholder = "", WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text, meta, placeholder, whenShow)
        {
            Placeholder = string.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_TIME : placeholder;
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
            TimeSpan time;
            if (ParseFromServerTimeFormat(answer, out time))
            {
                return true;
            }
            // Failure reports an empty error string, and an accepted value is stored as typed, not
            // normalised.
            error = "";
            return false;
        }

        public override string GetAnswerValueFormattedString()
        {
            // Reading the display value can rewrite EnteredAnswer: when its AM/PM style differs
            // from the current IsAmPm setting it is reparsed and stored as a short time string in
            // the current culture.
            if (!string.IsNullOrWhiteSpace(EnteredAnswer) && IsAmPm != IsAmPmTimeValue(EnteredAnswer))
            {
                EnteredAnswer = TimeFromStringCurrentFormat(EnteredAnswer).ToShortTimeString();
            }
            return EnteredAnswer;
        }

        public override string GetAnswerToSendToServer()
        {
            // AM/PM values are converted to server format; anything else is sent as stored.
            return IsAmPmTimeValue(EnteredAnswer) ? TimeToStringServerFormatFromAmPmFormat(EnteredAnswer) : EnteredAnswer;
        }
    }
}
