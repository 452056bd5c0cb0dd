/*
 * Holder for one date picker text cell: it inflates datepicker_simple_item without attaching it
 * and exposes the root view as a TextView.
 */
using System;
using static Android.Support.V7.Widget.RecyclerView;
using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Fragments.Datepicker.Adapters
{
	public class TextItemViewHolder : ViewHolder
	{
		public TextView TextView
		{
			get;
			private set;
		}

		public TextItemViewHolder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
		{
		}
		public TextItemViewHolder(View itemView) : base(itemView)
		{
			// This is null when the layout root is not a TextView; the JNI constructor also leaves
			// it null.
			TextView = itemView as TextView;
		}

		public static View InflateView(LayoutInflater inflater, ViewGroup parent)
		{
			return inflater.Inflate(Resource.Layout.datepicker_simple_item, parent, false);
		}

	}
}
