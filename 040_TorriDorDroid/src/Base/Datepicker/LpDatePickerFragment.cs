using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SyveTor.Texts;
using TorriDor.Droid.Base.Utils;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace TorriDor.Droid.Base.Datepicker
{
    /// <summary>
    /// A date picker dialog: it opens on the given date, allows dates from 1 January of the minimum
    /// year up to the maximum date (no maximum when its year is -1), and reports the chosen date
    /// through ValueSet when OK is pressed.
    /// </summary>
    public class LpDatePickerFragment : SafeDialogFragment
    {
        private const string YearKey = "DATE_PICKER_YEAR";
        private const string MonthKey = "DATE_PICKER_MONTH";
        private const string DayKey = "DATE_PICKER_DAY";
        private const string MaxYearKey = "DATE_PICKER_MAX_YEAR";
        private const string MaxMonthKey = "DATE_PICKER_MAX_MONTH";
        private const string MaxDayKey = "DATE_PICKER_MAX_DAY";
        private const string MinYearKey = "DATE_PICKER_MIN_YEAR";

        public event EventHandler<DateTime> ValueSet;

        /// <summary>
        /// Months are 1-based. enableUndefinedYear asks for a date without a year, which the
        /// platform's picker does not offer: it always takes a year.
        /// </summary>
        public static LpDatePickerFragment NewInstance(int year, int month, int day, int maxYear, int maxMonth, int maxDay, int minYear, bool enableUndefinedYear)
        {
            var arguments = new Bundle();
            arguments.PutInt(YearKey, year);
            arguments.PutInt(MonthKey, month);
            arguments.PutInt(DayKey, day);
            arguments.PutInt(MaxYearKey, maxYear);
            arguments.PutInt(MaxMonthKey, maxMonth);
            arguments.PutInt(MaxDayKey, maxDay);
            arguments.PutInt(MinYearKey, minYear);
            return new LpDatePickerFragment { Arguments = arguments };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var builder = new AlertDialog.Builder(Activity);
            var datePicker = new DatePicker(builder.Context);
            datePicker.UpdateDate(Arguments.GetInt(YearKey), Arguments.GetInt(MonthKey) - 1, Arguments.GetInt(DayKey));
            datePicker.MinDate = MillisSince1970(new DateTime(Arguments.GetInt(MinYearKey), 1, 1));
            if (Arguments.GetInt(MaxYearKey) != -1)
            {
                datePicker.MaxDate = MillisSince1970(new DateTime(Arguments.GetInt(MaxYearKey), Arguments.GetInt(MaxMonthKey), Arguments.GetInt(MaxDayKey)));
            }

            builder.SetView(datePicker)
                .SetPositiveButton(I18N.OK, (sender, args) => ValueSet?.Invoke(this, new DateTime(datePicker.Year, datePicker.Month + 1, datePicker.DayOfMonth)))
                .SetNegativeButton(I18N.CANCEL, (EventHandler<DialogClickEventArgs>) null);
            return builder.Create();
        }

        private static long MillisSince1970(DateTime date)
        {
            return (long) (date - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }
    }
}
