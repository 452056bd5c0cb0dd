/*
 * Tells a grid layout manager how many spans each card occupies, based on the element type of the
 * adapter item at that position.
 */
using Android.Support.V7.Widget;
using SyveTor.Core.UI;
using TorriDor.Droid.Menu;

namespace TorriDor.Droid.Helpers
{
    public class ApplicationCardsSpanSizeLookup : GridLayoutManager.SpanSizeLookup
    {
        private readonly ApplicationCardsAdapter _adapter;

        public ApplicationCardsSpanSizeLookup(ApplicationCardsAdapter adapter)
        {
            _adapter = adapter;
        }

        public override int GetSpanSize(int position)
        {
            // Items must already hold an entry for position. The int ItemType is cast to the
            // element enum, so section titles, messages, maps and button rows take one span, and
            // every other value, including unlisted ones, falls to the default of two spans.
            switch ((MainScreenElementType) _adapter.Items[position].ItemType)
            {
                case MainScreenElementType.SectionTitle:
                case MainScreenElementType.SectionMessage:
                case MainScreenElementType.SectionMap:
                case MainScreenElementType.SectionButtons:
                    return 1;
                default:
                    return 2;
            }
        }
    }
}
