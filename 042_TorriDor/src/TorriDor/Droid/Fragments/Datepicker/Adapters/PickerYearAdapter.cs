/*
 * Finite year list with three blank cells at each end and an optional undefined-year cell right
 * after the last year. The view type picks each cell's text, and a calendar index and its adapter
 * position always differ by the fixed offset of three.
 */
using Android.Support.V7.Widget;
using static Android.Support.V7.Widget.RecyclerView;
using Android.Views;
using TorriDor.Droid.Fragments.Datepicker;

namespace TorriDor.Droid.Fragments.Datepicker.Adapters
{
	public class PickerYearAdapter<T> : RecyclerView.Adapter, IDatePickerAdapter
	{
		readonly T[] _items;
		readonly bool _enableUndefinedYear;
		readonly int _countSpaceItems;

		const int SimpleYearItem = 1;
		const int UndefinedYearItem = 2;
		const int SpaceItem = 3;

		public PickerYearAdapter(T[] items, bool enableUndefinedYear)
		{
			_items = items;
			_enableUndefinedYear = enableUndefinedYear;
			_countSpaceItems = 3;
		}

		/// <summary>
		/// Layout for 100 years with the undefined cell: positions 0-2 blank, 3-102 years, 103
		/// undefined, 104-106 blank, 107 in all. Without the undefined cell, 103-105 are blank and
		/// the count is 106.
		/// </summary>
		public override int GetItemViewType(int position)
		{
			if (_enableUndefinedYear && position == _items.Length + _countSpaceItems)
			{
				return UndefinedYearItem;
			}
			if (position < _items.Length + _countSpaceItems && position >= _countSpaceItems)
			{
				return SimpleYearItem;
			}
			return SpaceItem;
		}

		public override void OnBindViewHolder(ViewHolder holder, int position)
		{
			string text;
			switch (holder.ItemViewType)
			{
				case UndefinedYearItem:
					text = "一"; // Undefined.
					break;
				case SpaceItem:
					text = ""; // Space.
					break;
				default:
					text = _items[position - _countSpaceItems].ToString();
					break;
			}

			var textHolder = holder as TextItemViewHolder;
			if (textHolder != null)
			{
				textHolder.TextView.Text = text;
			}


		}

		public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			return new TextItemViewHolder(TextItemViewHolder.InflateView(LayoutInflater.From(parent.Context), parent));
		}

		public override int ItemCount
		{
			get
			{
				// The 7 covers three leading blanks, three trailing blanks and the undefined cell;
				// the undefined cell is dropped when disabled.
				var itemCount = _items.Length + 7;
				if (!_enableUndefinedYear)
				{
					itemCount -= 1;
				}
				return itemCount;
			}
		}

		public int GetCalendarIndex(int adapterPosition)
		{
			var index = adapterPosition - _countSpaceItems;
			// Accepts indexes 0 through Length, so the cell right after the last year (undefined
			// or blank) still yields an index; every other blank gives -1.
			if (index < 0 || index > _items.Length)
			{
				return -1;
            }
			return index;
		}

		public int GetAdapterPosition(int calendarIndex, int nearAboveAdapterPosition)
		{
			// The reference position is not needed because the list is not circular, so each index
			// has exactly one position.
			return calendarIndex + _countSpaceItems;
		}


	}
}
