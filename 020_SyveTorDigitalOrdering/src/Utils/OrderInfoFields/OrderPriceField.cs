/*
 * Holds an immutable title, a preformatted price string and a CheckoutField type for one price row
 * of order info; the price arrives as text, not a number.
 */
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils.OrderInfoFields
{
    public class OrderPriceField : LpView
    {
        public string Title { get; }
        public string Price { get; }
        public CheckoutField.CheckoutFieldTypes Type { get; }

        public OrderPriceField(string title, string price, CheckoutField.CheckoutFieldTypes type)
        {
            Price = price;
            Title = title;
            Type = type;
        }
    }
}
