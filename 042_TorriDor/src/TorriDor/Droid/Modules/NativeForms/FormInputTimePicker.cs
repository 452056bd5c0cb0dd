/*
 * Turns the text input into a read-only time field that opens a time picker instead of a keyboard.
 * A tap, or focus arriving while the field is enabled, opens the picker at the stored time or at
 * the current clock time. A picked value is shown in the display format and kept in _currentTime.
 * SetText parses the server time format, and GetAnswer writes the stored time back in that format,
 * or an empty string when none is held.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Views;
using SyveTor.Core.Model;
using SyveTor.Core.Utils;
using TorriDor.Droid.Fragments;

namespace TorriDor.Droid.Modules.NativeForms
{
    public class FormInputTimePicker : FormTextInput, INativeFormEnableable
    {
        private bool _isAmPm;
        public bool IsEnable { get; set; } = true;
        /// <summary>
        /// Zero ticks means no time is held; 00:00 also has zero ticks, so picking midnight is
        /// treated the same as having no time, both when reopening the picker and in GetAnswer.
        /// </summary>
        private TimeSpan _currentTime = TimeSpan.Zero;

        public FormInputTimePicker(Context context, Field field) : base(context, field)
        {
        }

        protected override void Init(Context context)
        {
            base.Init(context);
            _isAmPm = LpDateTime.IsAmPm;
            EditText.SetCursorVisible(false);
            // With a null input type the soft keyboard does not edit the text, so the value comes
            // only from the picker.
            EditText.InputType = InputTypes.Null;
            // Focus reaching the field, for example when moving on from the field above, opens the
            // picker just as a tap does, unless the field is disabled.
            EditText.FocusChange += (sender, args) =>
            {
                if (args.HasFocus && IsEnable)
                {
                    EditTextOnClick(null, null);
                }
            };
            EditText.Click += EditTextOnClick;
            EditText.SetOnKeyListener(null);
        }

        private void EditTextOnClick(object sender, EventArgs eventArgs)
        {
            if (!IsEnable)
            {
                return;
            }
            int hourForDisplay;
            int minuteForDisplay;
            // The picker opens at the stored time, so 14:30 gives hour 14 and minute 30, or at the
            // current time when none is stored.
            if (_currentTime.Ticks != 0)
            {
                hourForDisplay = _currentTime.Hours;
                minuteForDisplay = _currentTime.Minutes;
            }
            else
            {
                var now = LpDateTime.Now;
                hourForDisplay = now.Hour;
                minuteForDisplay = now.Minute;
            }

            var fragment = AdvancedTimePickerFragment.NewInstance(hourForDisplay, minuteForDisplay, _isAmPm, 0, 0, 23, 59);
            fragment.ValueSet += (sender1, args1) =>
            {
                SetTimeSpan(args1.TimeSpanSet);
                // Once a value is set, focus moves to the next view below, if there is one.
                this.FocusSearch(FocusSearchDirection.Down)?.RequestFocus();
            };
            fragment.ShowFragment();
        }

        public override void SetText(string s)
        {
            if (LpDateTime.ParseFromServerTimeFormat(s, out TimeSpan timeSpan))
            {
                SetTimeSpan(timeSpan);
            }
            else
            {
                // A string that does not parse clears the stored time but leaves the shown text as
                // it was.
                _currentTime = TimeSpan.Zero;
            }
        }

        private void SetTimeSpan(TimeSpan timeSpan)
        {
            SetTextWithoutAnimation(LpDateTime.TimeToStringCurrentFormat(timeSpan));
            _currentTime = timeSpan;
        }

        public override EnteredAnswer GetAnswer()
        {
            string value = _currentTime.Ticks != 0 ? LpDateTime.TimeToStringServerFormat(_currentTime) : "";
            return new EnteredAnswer(Field.Id, value);
        }
    }
}
