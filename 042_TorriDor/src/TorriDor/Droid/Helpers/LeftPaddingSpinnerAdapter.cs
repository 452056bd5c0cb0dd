/*
 * Shows a string array in a spinner. One plain TextView per item serves both the closed spinner
 * and its drop-down list.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Helpers
{
    /// <summary>
    /// A spinner's items as texts in the default text colour, indented from the left.
    /// </summary>
    public class LeftPaddingSpinnerAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        private const int LeftPaddingPx = 30;

        private readonly Context _context;
        private readonly string[] _items;

        public Color DefaultTextColor { get; set; }

        public LeftPaddingSpinnerAdapter(Context context, string[] items)
        {
            _context = context;
            _items = items;
        }

        public int Count => _items.Length;

        public Java.Lang.Object GetItem(int position) => _items[position];

        public long GetItemId(int position) => position;

        public View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses the recycled view when it is a TextView; any other view is replaced with a
            // new one.
            var textView = convertView as TextView ?? new TextView(_context);
            textView.Text = _items[position];
            textView.SetTextColor(DefaultTextColor);
            // The indent is in raw pixels, not density-independent units. Setting all four sides
            // here makes the top, right and bottom padding 0.
            textView.SetPadding(LeftPaddingPx, 0, 0, 0);
            return textView;
        }

        public View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
    }
}
