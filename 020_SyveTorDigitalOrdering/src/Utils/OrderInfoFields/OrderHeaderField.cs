/*
 * Holds a single immutable title for a header row in the order info views.
 */
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils.OrderInfoFields
{
    public class OrderHeaderField : LpView
    {
        public string Title { get; }

        public OrderHeaderField(string title)
        {
            Title = title;
        }
    }
}
