/*
 * Survey date field that takes no typed input: focusing or tapping the text box opens a date
 * picker fragment instead. The picker starts from the date shown, else the stored server-format
 * answer, else today, and birthday fields fall back to 1980-01-01. A picked date is written to the
 * box in display format and saved as the answer in server format.
 */
using Android.Content;
using Android.Text;
using Android.Util;
using SyveTor.Core.Utils;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using TorriDor.Droid.Base.Datepicker;
using TorriDor.Droid.Utils.Androidextensions;
using System;
using AndroidX.AppCompat.App;

namespace TorriDor.Droid.Surveys.Views
{
    public class FormInputDatePicker : FormStringField<DateField>
    {
        private const int AdditionalYearsForMaxDate = 20;

        /// <summary>
        /// Checked before each show; when CanUse refuses, the fragment is still built but never
        /// shown.
        /// </summary>
        private readonly MultiplyActionPreventer _doubleClickPreventer = new MultiplyActionPreventer(2000);

        private bool _focusedForScroll;

        public FormInputDatePicker(Context context, DateField field) : base(context, field) {}

        private bool IsBirthdate()
        {
            return Field.Meta == Meta.Birthday;
        }

        protected override void Init(Context context)
        {
            EditText.SetCursorVisible(false);
            EditText.SetRawInputType(InputTypes.Null);
            EditText.FocusChange += (sender, args) =>
            {
                // Example: the field is unfocused, ScrollTo sets the flag, and the focus this
                // raises skips the picker and clears the flag, so a later user focus opens it.
                if (args.HasFocus && !_focusedForScroll)
                {
                    EditTextOnClick(null, null);
                    this.HideSoftKeyboard();
                }
                _focusedForScroll = false;
            };
            EditText.Click += EditTextOnClick;
            EditText.SetOnKeyListener(null);
        }

        private void EditTextOnClick(object o, EventArgs eventArgs)
        {
            SetError(null);

            var currentDate = LpDateTime.Now;
            var year = currentDate.Year;
            var month = currentDate.Month;
            var day = currentDate.Day;

            // Short-circuit order means the stored answer is parsed only when the text box holds
            // no valid date.
            if (ParseDateFromTextView(out var dateTime) || Field.EnteredAnswer != null && LpDateTime.ParseFromServerDateFormat(Field.EnteredAnswer, out dateTime))
            {
                year = dateTime.Year;
                month = dateTime.Month;
                day = dateTime.Day;
            }
            else if (IsBirthdate())
            {
                year = 1980;
                month = 1;
                day=1;
            }

            LpDatePickerFragment fragment;
            if (IsBirthdate())
            {
                fragment = LpDatePickerFragment.NewInstance(year, month, day, -1, -1, -1, 1930, false);
            }
            else
            {
                // Non-birthday fields pass a max date of today plus AdditionalYearsForMaxDate
                // years; the birthday call passes -1 in those three positions.
                var maxDate = currentDate.AddYears(AdditionalYearsForMaxDate);
                fragment = LpDatePickerFragment.NewInstance(year, month, day,
                    maxDate.Year, maxDate.Month, maxDate.Day, 1930, false);
            }
            
            fragment.ValueSet += (sender1, dateTime1) =>
            {
                EditText.Text = LpDateTime.DateToStringCurrentFormat(dateTime1);
                SetTextViewIcon(EditText, Field.Required);
                Field.SetAnswer(LpDateTime.DateToStringServerFormat(dateTime1));
            };

            if (_doubleClickPreventer.CanUse())
            {
                fragment.TryShowFragment(Context as AppCompatActivity);
            }
        }

        public override void ScrollTo()
        {
            // The flag is set only when focus will actually move here; if RequestFocus fails no
            // focus event follows, so it is cleared so that it cannot swallow the next real focus.
            _focusedForScroll = !EditText.HasFocus;
            if (!EditText.RequestFocus())
            {
                _focusedForScroll = false;
            }
        }

        /// <summary>
        /// Empty because the ValueSet handler already stores the answer when a date is picked.
        /// </summary>
        public override void SetAnswer(bool withoutError = false){}

        private bool ParseDateFromTextView(out DateTime dateTime)
        {
            return LpDateTime.ParseFromCurrentDateFormat(EditText.Text, out dateTime);
        }
    }
}
