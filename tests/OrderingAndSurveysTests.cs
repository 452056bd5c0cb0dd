/*
 * Exercises the core's surveys, digital ordering and logging without any UI, calling module
 * controllers directly and reading what RecordingFrontend was asked to show. Each test begins with
 * StartRegistered, which builds a TestApp, registers and runs the initial sync, and ends by
 * disposing that app in a using block. Server-side results are read through ServerStore, which
 * reaches TestApp's private _server field by reflection. FillCartAndCheckOut is a shared path that
 * leaves a checked-out pick-up order in DigitalOrderingModule.Instance for the order test to pay
 * and approve. The modules are singletons, so the class sits in the Engine collection.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Sync;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using SyveTor.Stubs.Server;
using SyveTor.Surveys;
using SyveTor.Surveys.Fields;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// Surveys, digital ordering and logs for a registered, synced guest, against the server
    /// stand-in; the test plays the screens the core asks for.
    /// </summary>
    [Collection("Engine")]
    public class OrderingAndSurveysTests
    {
        /// <summary>
        /// Makes the TestApp before touching the engine, then blocks on registration and the
        /// initial sync. It fails at once if either is refused, so every test starts with
        /// credentials and synced data. The caller owns the returned app and must dispose it.
        /// </summary>
        internal static TestApp StartRegistered()
        {
            var app = new TestApp();
            Assert.True(Engine.Instance.RegisterAsync(null).GetAwaiter().GetResult().Accepted);
            Assert.True(Engine.Instance.SyncAsync(SyncType.Initial).GetAwaiter().GetResult().Ok);
            return app;
        }

        /// <summary>
        /// The store of the app's server, to see what it kept.
        /// </summary>
        internal static Store ServerStore(TestApp app) =>
            ((BackendServer)typeof(TestApp).GetField("_server", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app)).Store;

        /// <summary>
        /// Polls RecordingFrontend.Calls every 50 ms for up to 20 seconds. The last check is
        /// returned, so a call recorded just as time runs out still counts. It never fails by
        /// itself; the caller asserts on the result.
        /// </summary>
        private static bool WaitForCall(string name)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!RecordingFrontend.Calls.Contains(name) && stopwatch.Elapsed.TotalSeconds < 20)
            {
                Thread.Sleep(50);
            }

            return RecordingFrontend.Calls.Contains(name);
        }

        [Fact]
        public void ASurveyIsFetchedAnsweredAndSubmitted()
        {
            using (var app = StartRegistered())
            {
                var controller = SurveysModule.Instance.Controller;
                // The clicked form link names survey id 7 and version 1, and GetSurveyFromModel
                // below reads it back with the same pair.
                controller.OnClickedAsync("lpform://form?id=7&version=1").GetAwaiter().GetResult();
                Assert.Contains(nameof(ISurveysFrontend.ShowSurveyScreen), RecordingFrontend.Calls);

                var survey = SurveysModule.Instance.GetSurveyFromModel(7, 1);
                var fields = survey.GetSortedFields();
                Assert.Equal(new[] { 1, 2, 3, 4 }, fields.Select(field => field.Id));
                // No field has an answer yet, so the all-answered check must be false.
                Assert.False(SurveysModule.Instance.CheckAllAnswersEntered(fields));

                ((TextBoxField)fields[1]).SetAnswer("Alex");
                // The radio answer is set by picking the Answer object whose Value is Great, not
                // by passing text.
                var food = (RadioField)fields[2];
                food.SetAnswer(food.Answers.Single(answer => answer.Value == "Great"));
                // Only the fields at indexes 1 and 2 are answered, yet submission is expected to
                // succeed.
                controller.OnClickedNextButtonOnSurveyScreen(fields, survey).GetAwaiter().GetResult();

                Assert.Equal("Thank you for your answers!", survey.ResultText);
                // Single asserts that exactly one filled form was kept for this guest.
                var filled = ServerStore(app).FilledForms[Engine.Instance.Credentials.PublicId].Single();
                Assert.Equal(survey.CurrentFilledFormId, filled.FilledId);
                // Answers are keyed by field id, so fields[1] with id 2 lands under key 2. The
                // radio field with id 3 is stored as the chosen answer's id in string form.
                // Unanswered field 4 has no key at all.
                Assert.Equal("Alex", filled.Answers[2]);
                Assert.Equal(food.EnteredAnswer.Id.ToString(), filled.Answers[3]);
                Assert.False(filled.Answers.ContainsKey(4));
            }
        }

        /// <summary>
        /// The guest picks the pick-up process and an outlet, puts two pancakes and a coffee in
        /// the cart and checks out: the checkout shows 15.50 with 10% tax on top.
        /// </summary>
        internal static DigitalOrderingModule FillCartAndCheckOut()
        {
            var module = DigitalOrderingModule.Instance;
            var controller = module.Controller;

            // Pick-up, delivery and the table's process: the core loads them (and their form) and asks which.
            Assert.True(controller.TryToShowSelectProcessScreen().GetAwaiter().GetResult());
            Assert.Contains(nameof(IDigitalOrderingFrontend.ShowDoSelectProcessMessage), RecordingFrontend.Calls);
            // Single asserts that exactly one pick-up process is offered among those loaded.
            var process = module.GetAvailableProcesses().Single(p => p.Type == DoProcessType.PickUp);

            // The guest picks an outlet on the map: the order is made and its menu shown.
            Assert.True(module.CreateOrder(process, 10, out _));
            controller.UpdateAndShowMenu().GetAwaiter().GetResult();
            Assert.Contains(nameof(IDigitalOrderingFrontend.ShowDigitalOrderingMenuScreen), RecordingFrontend.Calls);
            var menu = module.CurrentOrder.GetMenu();
            Assert.Equal(new[] { "Breakfast", "Drinks" }, menu.GetRootCategories().Select(category => category.Label));

            // Two pancakes and a coffee: 15.50, tax 10% on top.
            foreach (var (id, count) in new[] { ("i-pancakes", 2), ("i-coffee", 1) })
            {
                // Each item is wrapped with its count, and TryAdd's result must succeed before
                // AddCartEntity is given the same item.
                var item = new CartMenuItem(menu.GetMenuItem(id)) { Count = count };
                Assert.True(module.CurrentOrder.Cart.TryAdd(item).GetAwaiter().GetResult().IsSuccess);
                module.CurrentOrder.Cart.AddCartEntity(item);
            }
            // Two pancakes and one coffee come to 15.50.
            Assert.Equal(15.5m, module.CurrentOrder.GetSubtotal());

            // PerformCheckout is not awaited, so the checkout screen is awaited by polling. On
            // timeout, the message lists every call recorded.
            controller.PerformCheckout();
            Assert.True(WaitForCall(nameof(IDigitalOrderingFrontend.ShowCheckoutScreen)), string.Join(", ", RecordingFrontend.Calls));
            // The tax is 10% of the 15.50 subtotal, which is 1.55.
            Assert.Equal(1.55m, module.CurrentOrder.Tax);

            return module;
        }

        [Fact]
        public void ANumberBoxTakesABlankOptionalAnswerAndRefusesANumberTooLongForIt()
        {
            using (StartRegistered())
            {
                // The field is optional, with the number range 1 to 20.
                var field = new TextBoxField(TextBoxType.Number, 5, 5, false, "How many guests?", minValue: "1", maxValue: "20");
                // A blank answer is accepted because the field is optional.
                Assert.True(field.CheckAndApplyAnswer("", out _));
                Assert.True(field.CheckAndApplyAnswer("4", out _));
                // An 11-digit number is refused, and the earlier answer "4" stays applied.
                Assert.False(field.CheckAndApplyAnswer("99999999999", out _));
                Assert.Equal("4", field.EnteredAnswer);
            }
        }

        [Fact]
        public void AnOrderIsPlacedPaidAndApproved()
        {
            using (var app = StartRegistered())
            {
                var module = FillCartAndCheckOut();
                var controller = module.Controller;
                // The guest pays cash at the counter.
                PaymentModule.Instance.SetPaymentMethod(new PaymentMethod(PaymentMethodType.CASH_OFFLINE));
                Assert.True(controller.HandlePaymentRequestForMakeOrder(false, null).GetAwaiter().GetResult());
                Assert.Contains(nameof(IDigitalOrderingFrontend.ShowDoOrderScreen), RecordingFrontend.Calls);
                var order = module.Orders.Single();
                Assert.Equal(OrderStatus.Processing, order.OrderStatus);
                // The total is the subtotal plus tax: 15.50 + 1.55 = 17.05.
                Assert.Equal(17.05m, order.Total);
                Assert.True(order.NeedToShowApproveButton);

                // At the outlet the guest confirms the order; it goes to the kitchen with a queue number.
                controller.OpenApprove(order).GetAwaiter().GetResult();
                Assert.True(order.WasApproved);
                Assert.True(module.UpdateOrders().GetAwaiter().GetResult().IsResponseEnsured);
                Assert.False(string.IsNullOrEmpty(module.Orders.Single().QueueNumber));
                Assert.Equal(OrderStatusToShow.Cooking, module.Orders.Single().OrderStatusToShow);
            }
        }

        [Fact]
        public void LogsAreSentToTheLogWriter()
        {
            using (var app = StartRegistered())
            {
                LpLogger.LOG_I("ordering-and-surveys test log line");

                // Sends the stored logs in packs and returns true only if sending succeeded.
                Assert.True(LpLogger.Instance.SendLogsInPacksUntilDeletedOrFailedAsync(true).GetAwaiter().GetResult());

                var logs = ServerStore(app).Logs[Engine.Instance.Credentials.PublicId];
                Assert.Contains(logs, log => log.Level == "Info" && log.Message == "ordering-and-surveys test log line");
                // Once sent, the line no longer appears in the local logs, while the server keeps
                // it under this guest's id.
                Assert.DoesNotContain(LpLogger.GetLogs(), log => log.Message == "ordering-and-surveys test log line");
            }
        }
    }
}
