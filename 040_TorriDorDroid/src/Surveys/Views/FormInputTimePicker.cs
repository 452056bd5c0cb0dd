/*
 * Survey time field that opens a time picker instead of accepting typed text whenever the box
 * gains focus or is tapped. The picker starts at the last chosen time, or at the current time when
 * none is held. A picked time is shown in display format, kept in _currentTime and saved in server
 * format, and the error is cleared only when the time lies within the field's min and max.
 */
using Android.Content;
using Android.Text;
using Android.Util;
using SyveTor.Core.Utils;
using SyveTor.Surveys.Fields;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Fragments;
using TorriDor.Droid.Utils.Androidextensions;
using System;
using AndroidX.AppCompat.App;

namespace TorriDor.Droid.Surveys.Views
{
    public class FormInputTimePicker : FormStringField<TimeField>
    {
        /// <summary>
        /// Holds the constructor's field for reading MinValue and MaxValue.
        /// </summary>
        private TimeField _field;

        private TimeSpan _currentTime = TimeSpan.Zero;

        public FormInputTimePicker(Context context, TimeField field) : base(context, field)
        {
            _field = field;
        }
        
        protected override void Init(Context context)
        {
            EditText.SetCursorVisible(false);
            EditText.InputType = InputTypes.Null;
            EditText.FocusChange += (sender, args) =>
            {
                if (args.HasFocus)
                {
                    EditTextOnClick(null, null);
                    this.HideSoftKeyboard();
                }};
            EditText.Click += EditTextOnClick;
            EditText.SetOnKeyListener(null);
        }

        private void EditTextOnClick(object sender, EventArgs eventArgs)
        {
            int hour;
            int minute;
            // Zero ticks counts as no time chosen, so a held 00:00 also opens at the current time.
            if (_currentTime.Ticks != 0)
            {
                hour = _currentTime.Hours;
                minute = _currentTime.Minutes;
            }
            else
            {
                var currentDate = LpDateTime.Now;
                hour = currentDate.Hour;
                minute = currentDate.Minute;
            }

            var minTime = LpDateTime.TimeFromStringCurrentFormat(_field.MinValue).TimeOfDay;
            var maxTime = LpDateTime.TimeFromStringCurrentFormat(_field.MaxValue).TimeOfDay;

            // The picker itself is bounded to 00:00–23:59; the field's min and max only decide
            // whether the error is cleared below.
            var fragment = AdvancedTimePickerFragment.NewInstance(hour, minute, LpDateTime.IsAmPm, 0, 0, 23, 59);
            fragment.ValueSet += (sender1, args1) =>
            {
                SetTimeSpan(args1.TimeSpanSet);
                Field.SetAnswer(LpDateTime.TimeToStringServerFormat(args1.TimeSpanSet));
                // Out-of-range times are still saved; for example, with bounds 08:00–17:00, a pick
                // of 18:30 keeps any existing error.
                if (minTime <= args1.TimeSpanSet && maxTime >= args1.TimeSpanSet)
                {
                    SetError(null);
                }
            };
            fragment.TryShowFragment(Context as AppCompatActivity);
        }

        public override void SetText(string s)
        {
            // Unparseable server text leaves the box and _currentTime unchanged.
            if (LpDateTime.ParseFromServerTimeFormat(s, out var timeSpan))
            {
                SetTimeSpan(timeSpan);
            }
        }

        public override void SetAnswer(bool withoutError = false){}

        private void SetTimeSpan(TimeSpan timeSpan)
        {
            EditText.Text = LpDateTime.TimeToStringCurrentFormat(timeSpan);
            _currentTime = timeSpan;
        }
    }
}
