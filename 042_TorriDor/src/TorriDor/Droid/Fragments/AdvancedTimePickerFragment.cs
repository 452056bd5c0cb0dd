/*
 * Shows a time picker inside an alert dialog and reports the chosen hour and minute as a TimeSpan
 * through the ValueSet event. NewInstance packs the initial time, the bounds and the 12/24-hour
 * flag into the fragment's argument bundle under the string constants below. OnCreateDialog reads
 * them back, so the values survive the system recreating the fragment. The picker's starting time
 * and the button handlers are set only once the dialog is shown, because the buttons are fetched
 * from the shown dialog. Both buttons close the dialog, and only OK raises ValueSet.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V4.App;
using TorriDor.Droid.Screens;
using TorriDor.Droid;
using SyveTor.Core;
using SyveTor.Core.Texts;
using TorriDor.Droid.Base.Utils;


namespace TorriDor.Droid.Fragments
{
    public class AdvancedTimePickerFragment : SafeDialogFragment
    {
        /// <summary>
        /// Payload of ValueSet; TimeSpanSet holds hours and minutes, and its seconds are always
        /// zero.
        /// </summary>
        public class ValueSetEventArgs
        {
            public TimeSpan TimeSpanSet { get; set; }
        }

        /// <summary>
        /// Argument-bundle keys: NewInstance writes each value and OnCreateDialog reads it with the
        /// same constant, so changing a key here changes both sides together.
        /// </summary>
        public const string InitialHour = "InitialHour";
        public const string InitialMinute = "InitialMinute";

        public const string MinHour = "MinHour";
        public const string MinMinute = "MinMinute";

        public const string MaxHour = "MaxHour";
        public const string MaxMinute = "TimeMaxMinuteDialogMinute";

        public const string IsAmPm = "IsAmPm";

        public event EventHandler<ValueSetEventArgs> ValueSet;

        public static AdvancedTimePickerFragment NewInstance(int initialHour, int initialMinutes, bool isAmPm, int minHour = 0,
            int minMinutes = 0, int maxHour = 23, int maxMinutes = 59)
        {
            AdvancedTimePickerFragment frag = new AdvancedTimePickerFragment();
            Bundle bundle = new Bundle();

            bundle.PutInt(AdvancedTimePickerFragment.InitialHour, initialHour);
            bundle.PutInt(AdvancedTimePickerFragment.InitialMinute, initialMinutes);
            bundle.PutInt(AdvancedTimePickerFragment.MinHour, minHour);
            bundle.PutInt(AdvancedTimePickerFragment.MinMinute, minMinutes);
            bundle.PutInt(AdvancedTimePickerFragment.MaxHour, maxHour);
            bundle.PutInt(AdvancedTimePickerFragment.MaxMinute, maxMinutes);
            bundle.PutBoolean(AdvancedTimePickerFragment.IsAmPm, isAmPm);

            frag.Arguments = bundle;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var initialHour = Arguments.GetInt(AdvancedTimePickerFragment.InitialHour);
            var initialMinutes = Arguments.GetInt(AdvancedTimePickerFragment.InitialMinute);
            var minHour = Arguments.GetInt(AdvancedTimePickerFragment.MinHour);
            var minMinutes = Arguments.GetInt(AdvancedTimePickerFragment.MinMinute);
            var maxHour = Arguments.GetInt(AdvancedTimePickerFragment.MaxHour);
            var maxMinutes = Arguments.GetInt(AdvancedTimePickerFragment.MaxMinute);
            var isAmPm = Arguments.GetBoolean(AdvancedTimePickerFragment.IsAmPm);

            var builder = new Android.Support.V7.App.AlertDialog.Builder(Activity, Resource.Style.OrangeThemeActionBarTheme);
            var view = LayoutInflater.From(builder.Context).Inflate(Resource.Layout.advanced_timepicker, new FrameLayout(builder.Context), false);
            var timePicker = view.FindViewById<TimePicker>(Resource.Id.time_picker);
            // A true IsAmPm turns the 24-hour view off, so the picker shows AM/PM; false shows the
            // 24-hour clock.
            timePicker.SetIs24HourView(isAmPm ? Java.Lang.Boolean.False : Java.Lang.Boolean.True);

            // Both buttons get null listeners here; what they do comes from the Click handlers
            // attached in ShowEvent, which call Dismiss themselves.
            builder.SetView(view).SetPositiveButton(I18N.OK, (EventHandler<DialogClickEventArgs>)null).SetNegativeButton(I18N.CANCEL, (EventHandler<DialogClickEventArgs>)null);
            var dialog = builder.Create();
            dialog.ShowEvent += (sender, args) =>
            {
                var okButton = dialog.GetButton((int)DialogButtonType.Positive);
                var cancelButton = dialog.GetButton((int)DialogButtonType.Negative);

                // Hour and Minute exist only from API 23; older devices need the deprecated
                // CurrentHour and CurrentMinute, which take and return Java Integers.
                if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                {
                    timePicker.CurrentHour = new Java.Lang.Integer(initialHour);
                }
                else
                {
                    timePicker.Hour = initialHour;
                }

                if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                {
                    timePicker.CurrentMinute = new Java.Lang.Integer(initialMinutes);
                }
                else
                {
                    timePicker.Minute = initialMinutes;
                }

                okButton.Click += (o, eventArgs) =>
                {
                    // The picker reports a 0–23 hour even in AM/PM view, so 2:30 PM becomes new
                    // TimeSpan(14, 30, 0).
                    var timeSpan = Build.VERSION.SdkInt < BuildVersionCodes.M ? new TimeSpan(timePicker.CurrentHour.IntValue(), timePicker.CurrentMinute.IntValue(), 0) : new TimeSpan(timePicker.Hour, timePicker.Minute, 0);
                    // With no subscriber attached the chosen time is not reported, but the dialog
                    // still closes.
                    ValueSet?.Invoke(this, new ValueSetEventArgs() { TimeSpanSet = timeSpan });
                    Dismiss();
                };

                cancelButton.Click += (o, eventArgs) =>
                {
                    Dismiss();
                };
            };

            return dialog;
        }
    }
}
