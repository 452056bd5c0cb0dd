using System.Linq;
using System.Text.Json.Nodes;
using Android.Host;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Tests.Support;
using Xunit;
using ZXing.Mobile;

namespace SyveTor.Tests
{
    /// <summary>
    /// Digital ordering through the app's screens against the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class OrderingAppTests
    {
        /// <summary>
        /// The ordering card, pick-up at an outlet, a category and an item into the cart.
        /// </summary>
        internal static void AddPancakesToTheCart(AppHarness app)
        {
            OpenThePickUpMenu(app);
            AddPancakesFromTheMenu(app);
        }

        private static void OpenThePickUpMenu(AppHarness app)
        {
            app.Click("Order ahead");
            app.Click("Pick up");
            app.Click("Demo Diner Central");
        }

        private static void AddPancakesFromTheMenu(AppHarness app)
        {
            app.Click("Breakfast");
            app.Click(v => v is TextView t && t.Text.StartsWith("Pancakes"));
            app.Click("Add to cart");
        }

        [Fact]
        public void AnOrderIsPlacedFromTheCartPaidCashAndApproved()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                AddPancakesToTheCart(app);

                // The cart recommends coffee with breakfast; a tap adds it.
                app.WaitForView(v => AppHarness.IdName(v) == "titleName" && ((TextView) v).Text == "Pancakes");
                app.Click("Coffee");
                app.WaitForView(v => v is TextView t && t.Text.StartsWith("9.00"));

                // Checkout with the process's 10% tax on top, paid cash: the order is placed.
                app.Click("CHECKOUT");
                app.WaitForView(v => v is TextView t && t.Text.StartsWith("Tax: 0.90"));
                app.Click("Pay cash at the counter");
                app.WaitForView(v => AppHarness.IdName(v) == "order_status" && ((TextView) v).Text == "Your order has been received.");
                var order = AppHarness.Server.Store.Orders[Engine.Instance.Credentials.PublicId].Single();
                Assert.Equal("9.90", (string) order["total"]);

                // At the restaurant the guest approves it: the server queues it for the kitchen.
                app.Click("I am here, start cooking");
                app.WaitForView(v => AppHarness.IdName(v) == "order_status" && ((TextView) v).Text == "Your order is being prepared.");
                Assert.False(string.IsNullOrEmpty((string) order["queueNumber"]));
            }
        }

        [Fact]
        public void TheCartAsksBeforeRemovingAndTheCardAsksToContinueOrClearTheOrder()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                AddPancakesToTheCart(app);
                app.Click("Coffee");

                // The cart's delete asks first; yes removes the item.
                app.Click(v => AppHarness.IdName(v) == "deleteIconImage");
                app.Click("Yes, remove");
                Assert.True(app.WaitUntil(() => !app.Texts().Contains("Pancakes")));

                // With the coffee in the cart, the ordering card asks; clearing drops the order.
                for (var i = 0; i < 5; i++)
                {
                    app.Back();
                }

                app.Click("Order ahead");
                app.WaitForView(v => v is TextView t && t.Text == "Continue the order");
                app.Click(v => v is TextView t && t.Text == "Yes, remove");
                app.WaitForView(v => v is TextView t && t.Text == "Pick up");
                Assert.Null(SyveTor.DigitalOrdering.DigitalOrderingModule.Instance.CurrentOrder);
            }
        }

        [Fact]
        public void TheMenuSearchListsTheItemsFoundAndATapOpensOne()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                OpenThePickUpMenu(app);
                app.Type("search_text", "xyz");
                Assert.Equal(0, ((ViewGroup) app.WaitForView(v => AppHarness.IdName(v) == "search_results")).ChildCount);
                app.Type("search_text", "cake");
                app.Click(v => v is TextView t && t.Text.StartsWith("Pancakes"));
                app.WaitForView(v => AppHarness.IdName(v) == "title_text" && ((TextView) v).Text == "Pancakes");
            }
        }

        [Fact]
        public void AnOrderWithATipIsPaidWithTheTotalShown()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                AddPancakesToTheCart(app);
                app.Click("CHECKOUT");
                app.Click(v => v is TextView t && t.Text.StartsWith("Tip 10%"));
                app.WaitForView(v => v is TextView t && t.Text.StartsWith("Total: 7.80"));
                app.Click("Pay cash at the counter");
                app.WaitForView(v => AppHarness.IdName(v) == "order_status");
                var order = AppHarness.Server.Store.Orders[(int) SyveTor.Core.Engine.Instance.Credentials.PublicId].Single();
                Assert.Equal(("7.80", "0.65"), ((string) order["total"], (string) order["tips"]));
            }
        }

        [Fact]
        public void ARefusedCashPaymentShowsTheServersMessageAtTheCheckout()
        {
            var types = (JsonArray) AppHarness.Server.Store.Data["ordering"]["processes"][0]["paymentTypes"];
            using (var app = AppHarness.StartToMainScreen())
            {
                AddPancakesToTheCart(app);
                app.Click("CHECKOUT");
                app.WaitForView(v => v is TextView t && t.Text == "Pay cash at the counter");
                // The counter stops taking cash while the guest is at the checkout.
                types.RemoveAt(0);
                try
                {
                    app.Click("Pay cash at the counter");
                    app.WaitForView(v => v is TextView t && t.Text == "This payment method is not accepted here.");
                }
                finally
                {
                    types.Insert(0, "CASH_OFFLINE");
                }
            }
        }

        [Fact]
        public void ADeliveryOrderIsPlacedToAnAddressOfTheChosenBrand()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                // Delivery: no district serves the first address found; two brands deliver to the second.
                app.Click("Order ahead");
                app.Click("Delivery");
                app.Type("field_input", "Hill Road");
                app.Click("Hill Road, 9, Southville, Demoland");
                app.WaitForView(v => v is TextView t && t.Text == "We do not deliver to this address. You can pick up your order at a restaurant.");
                app.Click("OK");
                app.Type("field_input", "Market");
                app.Click("Market Street, 3, Northtown, Demoland");
                app.Click("Demo Diner Riverside");
                AddPancakesFromTheMenu(app);
                app.Click("CHECKOUT");

                // The district's fee; the apartment is asked for before the order is placed.
                app.WaitForView(v => v is TextView t && t.Text.StartsWith("Delivery fee: 3.00"));
                app.Click("Pay cash at the counter");
                app.WaitForView(v => v is EditText e && e.Error == "Please check what you entered.");
                app.Type("field_input", "12");
                app.Click("Pay cash at the counter");
                app.WaitForView(v => AppHarness.IdName(v) == "order_status");
                var order = AppHarness.Server.Store.Orders[Engine.Instance.Credentials.PublicId].Single();
                Assert.Equal(22, (int) order["districtId"]);
                Assert.Equal("12", (string) order["addressApartment"]);
                Assert.Equal("Market Street, 3, Northtown, Demoland", (string) order["addressBuilding"]);
            }
        }

        [Fact]
        public void ATablesScannedCodeOrdersAtThatTable()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                // What the camera sees goes to the core: a code that is not a table's gives its error.
                app.Click("Order at your table");
                Assert.True(app.WaitUntil(() => ZXingScannerFragment.See("hello")));
                app.WaitForView(v => v is TextView t && t.Text == "This is not a table's code. Please scan the code on your table.");
                app.Click("OK");

                // A table of Demo Diner Riverside, which takes no orders at the table: no eat-in outlet is open.
                Assert.True(app.WaitUntil(() => ZXingScannerFragment.See("https://demo-diner.example/t?v1.11.7")));
                app.WaitForView(v => v is TextView t && t.Text == "The order cannot be started here now. Please try again later.");
                app.Click("OK");

                // Table 7 of Demo Diner Central: its menu, and the order placed carries the table.
                Assert.True(app.WaitUntil(() => ZXingScannerFragment.See("https://demo-diner.example/t?v1.10.7")));
                AddPancakesFromTheMenu(app);
                app.Click("CHECKOUT");
                app.Click("Pay cash at the counter");
                app.WaitForView(v => AppHarness.IdName(v) == "order_status");
                var order = AppHarness.Server.Store.Orders[Engine.Instance.Credentials.PublicId].Single();
                Assert.Equal(("EAT_IN", 10, "7"), ((string) order["processType"], (int) order["outletId"], (string) order["tableNumber"]));

                // Back on the main screen, the order's row has the table order's header.
                for (var i = 0; i < 10 && !app.Texts().Contains("Your order at the table"); i++)
                {
                    if (Device.Dialogs.Count > 0)
                        app.Click("OK");
                    else
                        app.Back();
                }
                app.WaitForView(v => AppHarness.IdName(v) == "header" && ((TextView) v).Text == "Your order at the table");
            }
        }
    }
}
