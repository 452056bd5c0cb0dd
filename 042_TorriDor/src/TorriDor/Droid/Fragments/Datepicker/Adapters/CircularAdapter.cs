/*
 * Fakes an endless RecyclerView list: it reports int.MaxValue items and folds each adapter
 * position onto one of PresentItemCount real entries by modulo, so subclasses bind only real
 * indexes. GetAdapterPosition goes the other way and picks the position for an index inside the
 * same cycle as a reference position.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Java.Interop;
using static Android.Support.V7.Widget.RecyclerView;

namespace TorriDor.Droid.Fragments.Datepicker.Adapters
{
	public abstract class CircularAdapter : RecyclerView.Adapter, IDatePickerAdapter
	{
		/// <summary>
		/// Defaults to 1 so the modulo never divides by zero; with 1, every position maps to index
		/// 0 until a subclass sets the real count.
		/// </summary>
		protected int PresentItemCount = 1;

		public override void OnBindViewHolder(ViewHolder holder, int position)
		{
			OnBindPresentViewHolder(holder, GetCalendarIndex(position));
		}

		protected abstract void OnBindPresentViewHolder(ViewHolder holder, int position);

		public int GetCalendarIndex(int adapterPosition)
		{
			return adapterPosition % PresentItemCount;
		}

		public int GetAdapterPosition(int calendarIndex, int nearAboveAdapterPosition)
		{
			// LinearLayoutManager reports -1 when nothing is visible; the fallback is the middle
			// position, 1073741823, which leaves room to scroll both ways.
			if (nearAboveAdapterPosition == -1)
			{
				nearAboveAdapterPosition = ItemCount / 2;
			}
			return GetAdapterPositionByCalendarIndex(calendarIndex, nearAboveAdapterPosition);
		}

		int GetAdapterPositionByCalendarIndex(int calendarIndex, int nearAdapterPosition)
		{

			var calendarIndexByAdapter = GetCalendarIndex(nearAdapterPosition);
			// Example: count 12 and near 1073741823 give index 3; for index 5 the difference is 2,
			// so the result is 1073741825. A negative difference moves backwards.
			var difference = calendarIndex - calendarIndexByAdapter;
			var adapterPosition = nearAdapterPosition + difference;

			return adapterPosition;
		}

		public override int ItemCount
		{
			get
			{
				return int.MaxValue;
			}
		}
	}
}
