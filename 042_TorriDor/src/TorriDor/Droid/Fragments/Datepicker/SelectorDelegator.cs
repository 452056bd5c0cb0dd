/*
 * Keeps an LpCalendar in step with the day, month and year RecyclerViews, each driven by an
 * LpLinearSnapHelper registered through AddSnapHelper. A snap event arrives in ChangeSelectView,
 * which turns the snapped view's adapter position into a calendar index through the adapter and
 * then into a value: day and month add 1, year adds MinYear. It then restyles the selected text
 * and writes the value into the calendar. Scrolling runs the other way: value to index, index to
 * an adapter position anchored at the first visible item, then ScrollToPosition. The snap helper
 * also calls back into CanScrollTo and GetNearsViews.
 */
using System.Collections.Generic;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using TorriDor.Droid.Fragments.Datepicker.Adapters;
using Java.Lang;
using Application = Android.App.Application;

namespace TorriDor.Droid.Fragments.Datepicker
{

	public class SelectorDelegator : LpLinearSnapHelper.ICallBackSnapHelper
	{
		readonly LpCalendar _calendar;
		View _daySelectView;
		View _monthSelectView;
		View _yearSelectView;
		/// <summary>
		/// Holds one entry per registered recycler; lookups by type use the first match.
		/// </summary>
		readonly IList<LpLinearSnapHelper> _snapHelpers;

		public SelectorDelegator(LpCalendar calendar)
		{
			_calendar = calendar;
            _snapHelpers = new List<LpLinearSnapHelper>();
		}
		/// <summary>
		/// The snap helper asks this before settling on a view. The value under the view must pass
		/// the calendar's check for that recycler type, and an unknown type is refused.
		/// </summary>
		public bool CanScrollTo(LpLinearSnapHelper snapHelper, View view)
		{
			var index = GetCalendarIndex(view, snapHelper.RecyclerView);
			var value = GetCalendarValue(snapHelper.RecyclerType, index);

			switch (snapHelper.RecyclerType)
			{
				case LpLinearSnapHelper.RecyclerViewType.Day:
					return _calendar.DayValidate(value);
				case LpLinearSnapHelper.RecyclerViewType.Month:
					return _calendar.MonthValidate(value);
				case LpLinearSnapHelper.RecyclerViewType.Year:
					return _calendar.YearValidate(value);
				default:
					return false;
			}
		}
 
		/// <summary>
		/// Scans only the visible positions. Slot 0 gets the view showing the max valid day or
		/// month and slot 1 the view showing the minimum; a slot stays null when its value is off
		/// screen. Year recyclers set no bounds, so both stay -1. If max equals min, the else-if
		/// fills only slot 0.
		/// </summary>
		public View[] GetNearsViews(LpLinearSnapHelper snapHelper)
		{
			var nearViews = new View[2];
			var linearLayout  = snapHelper.RecyclerView.GetLayoutManager() as LinearLayoutManager;
			var first = linearLayout.FindFirstVisibleItemPosition();
            var last  = linearLayout.FindLastVisibleItemPosition();
			var maxValidValue = -1;
			var minValidValue = -1;

			switch (snapHelper.RecyclerType)
			{
				case LpLinearSnapHelper.RecyclerViewType.Day:
					maxValidValue = _calendar.MaxValidDay;
					minValidValue = _calendar.MinValidDay;
					break;
				case LpLinearSnapHelper.RecyclerViewType.Month:
                    maxValidValue = _calendar.MaxValidMonth;
                    minValidValue = _calendar.MinValidMonth;
					break;
			}

			for(var i = first; i <= last; i++)
			{
				var value = GetCalendarValueByAdapter(snapHelper, i);
				if (value == maxValidValue)
				{
					nearViews[0] = linearLayout.FindViewByPosition(i);
				}
				else if (value == minValidValue)
				{
					nearViews[1] = linearLayout.FindViewByPosition(i);
				}
			}
			return nearViews;
		}

		/// <summary>
		/// Snaps every registered recycler to the calendar's current Day, Month or Year.
		/// </summary>
		public void SetCalendarValuesInRecyclers()
		{
			foreach (var snapHelper in _snapHelpers)
			{
				switch (snapHelper.RecyclerType)
				{
					case LpLinearSnapHelper.RecyclerViewType.Day:
						ScrollRecyclerViewToCalendarValue(snapHelper, _calendar.Day);
						break;
					case LpLinearSnapHelper.RecyclerViewType.Month:
						ScrollRecyclerViewToCalendarValue(snapHelper, _calendar.Month);
						break;
					case LpLinearSnapHelper.RecyclerViewType.Year:
						ScrollRecyclerViewToCalendarValue(snapHelper, _calendar.Year);
						break;
				}
			}
		}

		/// <summary>
		/// Returns -1 when no recycler of that type is registered.
		/// </summary>
		public int GetAdapterPosition(LpLinearSnapHelper.RecyclerViewType snapHelperType, int calendarValue)
		{
			foreach (var snapHelper in _snapHelpers)
			{
				if (snapHelper.RecyclerType == snapHelperType)
				{
					return GetAdapterPosition(snapHelper, calendarValue);
				}
			}
			return -1;
		}

		/// <summary>
		/// The handlers are subscribed without a guard, so adding the same helper twice doubles
		/// every callback.
		/// </summary>
		public void AddSnapHelper(LpLinearSnapHelper snapHelper)
		{
			_snapHelpers.Add(snapHelper);
			snapHelper.ChangeSelectedView += ChangeSelectView;
			snapHelper.ScrollBack += ScrollBack;
			snapHelper.SetCallBackSnapHelper(this);
		}

		void ChangeSelectView(LpLinearSnapHelper snapHelper, View view)
		{
			var index = GetCalendarIndex(view, snapHelper.RecyclerView);
			var value = GetCalendarValue(snapHelper.RecyclerType, index);

			switch (snapHelper.RecyclerType)
			{
				case LpLinearSnapHelper.RecyclerViewType.Day:
					SelectDayView(view, value);
					break;
				case LpLinearSnapHelper.RecyclerViewType.Month:
                    SelectMonthView(view, value);
					break;
				case LpLinearSnapHelper.RecyclerViewType.Year:
                    SelectYearView(view, value);
					break;
			}
		}

		void SelectDayView(View view, int position)
		{
			// A repeated snap on the same view is ignored, so the calendar and styles change only
			// when the selection moves.
			if (view != _daySelectView)
			{
				DeselectView(_daySelectView as TextView);
				SelectView(view as TextView);
				_daySelectView = view;
				_calendar.Day = position;
			}
		}

		void SelectMonthView(View view, int position)
		{
			// Follows the same pattern as the day, but writing Month can make the stored day or
			// month invalid, so ScrollToValidDate runs afterwards.
			if (view != _yearSelectView)
			{
				DeselectView(_yearSelectView as TextView);
				SelectView(view as TextView);
				_yearSelectView = view;
				_calendar.Month = position;
				ScrollToValidDate();
			}
		}

		void SelectYearView(View view, int position)
		{
			// Writing Year can invalidate the day or month, which is why ScrollToValidDate runs
			// after the assignment.
			if (view != _monthSelectView)
			{
				DeselectView(_monthSelectView as TextView);
				SelectView(view as TextView);
				_monthSelectView = view;
				_calendar.Year = position;
				ScrollToValidDate();
			}
		}

		void SelectView(TextView textView)
		{
			if (textView != null)
			{
				TextViewCompat.SetTextAppearance(textView,Resource.Style.TextView_DatePicker_Selected);
			}
		}

		void DeselectView(TextView textView)
		{
			if (textView != null)
			{
				TextViewCompat.SetTextAppearance(textView, Resource.Style.TextView_DatePicker);
			}
		}

		/// <summary>
		/// Any day or month recycler whose stored value fails validation is snapped to the largest
		/// valid value; the year is never adjusted here.
		/// </summary>
		void ScrollToValidDate()
		{
			foreach (var snapHelper in _snapHelpers)
			{
				switch (snapHelper.RecyclerType)
				{
					case LpLinearSnapHelper.RecyclerViewType.Day:
						if (!_calendar.DayValidate(_calendar.Day))
						{
							ScrollRecyclerViewToCalendarValue(snapHelper, _calendar.MaxValidDay);
						}
						break;
					case LpLinearSnapHelper.RecyclerViewType.Month:
						if (!_calendar.MonthValidate(_calendar.Month))
						{
							ScrollRecyclerViewToCalendarValue(snapHelper, _calendar.MaxValidMonth);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Raised by the snap helper. Day and month recyclers are pulled back to their largest
		/// valid value, and year recyclers are left where they are.
		/// </summary>
		void ScrollBack(LpLinearSnapHelper snapHelper, View view)
		{
			switch (snapHelper.RecyclerType)
			{
				case LpLinearSnapHelper.RecyclerViewType.Day:
					ScrollRecyclerViewToCalendarValue(snapHelper, _calendar.MaxValidDay);
					break;
				case LpLinearSnapHelper.RecyclerViewType.Month:
                    ScrollRecyclerViewToCalendarValue(snapHelper, _calendar.MaxValidMonth);
					break;
			}
		}

		void ScrollRecyclerViewToCalendarValue(LpLinearSnapHelper snapHelper, int calendarValue)
		{

			var adapterPosition = GetAdapterPosition(snapHelper, calendarValue);
			snapHelper.ScrollToPosition(adapterPosition);
		}

		int GetCalendarValueByAdapter(LpLinearSnapHelper snapHelper, int adapterPosition)
		{
			var index = GetCalendarIndex(adapterPosition, snapHelper.RecyclerView);
			return GetCalendarValue(snapHelper.RecyclerType, index);
		}

		/// <summary>
		/// Example: with MinYear 1950, year adapter position 5 gives index 2 and value 1952, and
		/// day index 0 is day 1. A space cell's index of -1 gives year MinYear-1 and day 0.
		/// </summary>
		int GetCalendarValue(LpLinearSnapHelper.RecyclerViewType type, int calendarIndex)
		{
			switch (type)
			{
				case LpLinearSnapHelper.RecyclerViewType.Day:
					return calendarIndex + 1;
				case LpLinearSnapHelper.RecyclerViewType.Month:
					return calendarIndex + 1;
				case LpLinearSnapHelper.RecyclerViewType.Year:
					return calendarIndex + _calendar.MinYear;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Asks the layout manager for the view's adapter position before mapping it to an index.
		/// </summary>
		int GetCalendarIndex(View view, RecyclerView recyclerView)
		{
			var position = recyclerView.GetLayoutManager().GetPosition(view);
			return GetCalendarIndex(position, recyclerView);
		}

		int GetCalendarIndex(int adapterPosition, RecyclerView recyclerView)
		{
			// The adapter must implement IDatePickerAdapter; otherwise the as cast yields null and
			// the call throws.
			return (recyclerView.GetAdapter() as IDatePickerAdapter).GetCalendarIndex(adapterPosition);
		}

		int GetAdapterPosition(LpLinearSnapHelper snapHelper, int calendarValue)
		{
			var index = GetCalendarIndex(snapHelper.RecyclerType, calendarValue);
			return GetAdapterPosition(index, snapHelper.RecyclerView);
		}



		/// <summary>
		/// Inverse of GetCalendarValue: month 3 becomes index 2, and year 1952 with MinYear 1950
		/// becomes index 2.
		/// </summary>
		int GetCalendarIndex(LpLinearSnapHelper.RecyclerViewType type, int calendarValue)
		{
			switch (type)
			{
				case LpLinearSnapHelper.RecyclerViewType.Day:
					return calendarValue - 1;
				case LpLinearSnapHelper.RecyclerViewType.Month:
					return calendarValue - 1;
				case LpLinearSnapHelper.RecyclerViewType.Year:
					return calendarValue - _calendar.MinYear;
				default:
					return -1;
			}
		}

		/// <summary>
		/// The first visible position anchors circular adapters so the target lands near the
		/// current scroll; when nothing is visible it is -1 and the circular adapter uses the
		/// middle. Example: month recycler, first visible 1073741820, index 2; 1073741820 % 12 is
		/// 0, so the result is 1073741822.
		/// </summary>
		int GetAdapterPosition(int calendarIndex, RecyclerView recyclerView)
		{
			var linearLayout = recyclerView.GetLayoutManager() as LinearLayoutManager;
			var first = linearLayout.FindFirstVisibleItemPosition();
			return (recyclerView.GetAdapter() as IDatePickerAdapter).GetAdapterPosition(calendarIndex, first);
		}
	}
}
