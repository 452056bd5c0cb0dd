/*
 * Circular picker adapter over a fixed array: the array length becomes the cycle size, and each
 * cell shows the item's ToString text.
 */
using static Android.Support.V7.Widget.RecyclerView;
using Android.Views;
using TorriDor.Droid.Fragments.Datepicker;

namespace TorriDor.Droid.Fragments.Datepicker.Adapters
{
	public class PickerCircularAdapter<T> : CircularAdapter
	{
		readonly T[] _items;
		public PickerCircularAdapter(T[] items)
		{
			_items = items;
			// An empty array sets the count to 0, and the base modulo then throws
			// DivideByZeroException at bind time.
			PresentItemCount = _items.Length;
		}


		public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			return new TextItemViewHolder(TextItemViewHolder.InflateView(LayoutInflater.From(parent.Context), parent));
		} 

		protected override void OnBindPresentViewHolder(ViewHolder holder, int position)
		{
			// Holders of any other type are left unbound.
			var textHolder = holder as TextItemViewHolder;
			if (textHolder != null)
			{
				textHolder.TextView.Text = _items[position].ToString();
			}
		}
	}
}
