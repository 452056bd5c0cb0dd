using System.Linq;
using Android.Widget;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// Digital ordering through the app's screens against the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class OrderingAppTests
    {
        [Fact]
        public void AnOrderIsPlacedFromTheCartPaidCashAndApproved()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                // The ordering card, the pick-up outlet, a category and an item into the cart.
                app.Click("Order ahead");
                app.Click("Demo Diner Central");
                app.Click("Breakfast");
                app.Click(v => v is TextView t && t.Text.StartsWith("Pancakes"));
                app.Click("Add to cart");

                // The cart recommends coffee with breakfast; a tap adds it.
                app.WaitForView(v => AppHarness.IdName(v) == "titleName" && ((TextView) v).Text == "Pancakes");
                app.Click("Coffee");
                app.WaitForView(v => v is TextView t && t.Text.StartsWith("9.00"));

                // Checkout with the process's 10% tax on top, paid cash: the order is placed.
                app.Click("CHECKOUT");
                app.WaitForView(v => v is TextView t && t.Text.StartsWith("Tax: 0.90"));
                app.Click("Pay cash at the counter");
                app.WaitForView(v => AppHarness.IdName(v) == "order_status" && ((TextView) v).Text == "Your order has been received.");
                var order = AppHarness.Server.Store.Orders.Values.Single(orders => orders.Count > 0).Single();
                Assert.Equal("9.90", (string) order["total"]);

                // At the restaurant the guest approves it: the server queues it for the kitchen.
                app.Click("I am here, start cooking");
                app.WaitForView(v => AppHarness.IdName(v) == "order_status" && ((TextView) v).Text == "Your order is being prepared.");
                Assert.False(string.IsNullOrEmpty((string) order["queueNumber"]));
            }
        }
    }
}
