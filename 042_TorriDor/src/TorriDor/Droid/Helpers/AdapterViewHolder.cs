using Android.Support.V7.Widget;
using Android.Views;

namespace TorriDor.Droid.Helpers
{
    /// <summary>
    /// A row of a UniversalRecyclerAdapter: its root view, and its views found by id.
    /// </summary>
    public class AdapterViewHolder : RecyclerView.ViewHolder
    {
        public AdapterViewHolder(View itemView) : base(itemView)
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ItemView.FindViewById<T>(id);
        }
    }
}
