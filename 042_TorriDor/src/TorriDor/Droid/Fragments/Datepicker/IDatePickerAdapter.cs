/*
 * Maps between adapter positions and zero-based calendar indexes, using a nearby position as
 * anchor.
 */
using Android.Widget;

namespace TorriDor.Droid.Fragments.Datepicker
{
	public interface IDatePickerAdapter
	{
		int GetCalendarIndex(int adapterPosition);
		int GetAdapterPosition(int calendarIndex, int nearAboveAdapterPosition);
	}
}
