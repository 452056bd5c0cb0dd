using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Widget;
using SyveTor.Stubs.Server;
using TorriDor.Droid;
using TorriDor.Droid.Screens;

namespace SyveTor.Tests.Support
{
    using View = Android.Views.View;

    /// <summary>
    /// The app started as the Android host starts it (the real LpApplication, the launcher
    /// RootActivity and LpFrontend) against the server stand-in, with the screen read and tapped
    /// as stubs/Device does. Tests that use it belong to the "Engine" collection.
    /// </summary>
    internal sealed class AppHarness : IDisposable
    {
        private static BackendServer _server;
        private static DateTime _lastEnd;
        private readonly SynchronizationContext _previousContext = SynchronizationContext.Current;
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "torridor-app-tests-" + Guid.NewGuid().ToString("N"));

        public static BackendServer Server => _server;

        /// <summary>
        /// The app reads its server from SYVETOR_SERVER_URL the first time the core's Server class
        /// is used, so the server starts and the setting is made before any test runs.
        /// </summary>
        [ModuleInitializer]
        internal static void StartServer()
        {
            _server = BackendServer.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("SYVETOR_SERVER_URL", _server.Url);
        }

        /// <summary>
        /// Creates the application and starts the launcher activity on a new data folder, from the
        /// launcher or from a link (a VIEW intent, as the platform hands a link over).
        /// </summary>
        public AppHarness(string link = null)
        {
            // LoyaltyModule.SetPointsAmount ([MultiClickProtect], 1.5 s for the process) would drop
            // the start's points if they came that soon after the app before set its own.
            var wait = _lastEnd.AddMilliseconds(1600) - DateTime.UtcNow;
            if (wait > TimeSpan.Zero)
            {
                Thread.Sleep(wait);
            }

            // What the app before posted to the UI loop and did not run goes with it.
            Device.RemoveAll(action => true);
            Device.BindUiThread();
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            Device.AppAssembly = typeof(LpApplication).Assembly;
            Device.ResourceClass = typeof(Resource);
            Device.ResourceFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
            Device.DataFolder = _dataFolder;
            Directory.CreateDirectory(_dataFolder);

            var application = (LpApplication) Device.Create(typeof(LpApplication));
            Device.Application = application;
            application.OnCreate();
            var intent = link != null ? new Intent(Intent.ActionView, Android.Net.Uri.Parse(link), application, typeof(RootActivity))
                : new Intent(application, typeof(RootActivity)).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
            Activities.Start(application, intent, -1, null);
        }

        /// <summary>
        /// Starts the app and answers the welcome screens (the server's message, the city, both
        /// legal documents, the promo code) and the main screen's hints as a new guest does; started
        /// from a link, it ends where the link leads.
        /// </summary>
        public static AppHarness StartToMainScreen(string link = null)
        {
            var app = new AppHarness(link);
            app.Click(v => v is Button b && b.Text == "OK");
            app.Click(v => IdName(v) == "city_button" && ((TextView) v).Text == "Northtown");
            app.Click(v => IdName(v) == "agree" && Title() == "Terms of use");
            app.Click(v => IdName(v) == "agree" && Title() == "Privacy policy");
            app.Click(v => IdName(v) == "skip_button");
            app.DismissMainScreenHints();
            if (link == null)
            {
                app.WaitForView(v => IdName(v) == "main_screen_list");
            }

            return app;
        }

        /// <summary>
        /// The main screen's hints for a new guest: the bonus card's, and the first present's when
        /// the guest's points pay for it (it follows the first).
        /// </summary>
        public void DismissMainScreenHints()
        {
            Func<View, bool> hint = v => v is Button b && b.Text == "Continue" && Device.Dialogs.Count > 0;
            Click(hint);
            if (WaitUntil(() => Visible(Screen()).Any(hint), 3))
            {
                Click(hint);
            }
        }

        private static string Title() => (Visible(Screen()).FirstOrDefault(v => IdName(v) == "title_text") as TextView)?.Text;

        /// <summary>
        /// The top dialog if one shows, else the top activity's content.
        /// </summary>
        public static View Screen()
        {
            var dialog = Device.Dialogs.LastOrDefault();
            return dialog != null ? Device.ContentOf(dialog) : Device.ContentOf(Device.TopActivity);
        }

        public static string IdName(View view) => view.Id <= 0 ? null : Device.ResourceName("Id", view.Id);

        public static IEnumerable<View> Visible(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                yield break;
            }

            yield return view;
            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in Visible(group.GetChildAt(i)))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// The texts of the visible text views.
        /// </summary>
        public List<string> Texts() => Visible(Screen()).OfType<TextView>().Select(t => t.Text).ToList();

        /// <summary>
        /// Runs the UI loop until the screen shows a view that matches.
        /// </summary>
        public View WaitForView(Func<View, bool> match)
        {
            View view = null;
            if (WaitUntil(() => (view = Visible(Screen()).FirstOrDefault(match)) != null || DismissLateHint()))
            {
                return view;
            }

            var shown = string.Join(", ", Visible(Screen()).Select(v => IdName(v) + " " + (v as TextView)?.Text));
            throw new Xunit.Sdk.XunitException("The screen never showed the view looked for; it shows: " + shown);
        }

        /// <summary>
        /// The first present's hint is queued when the main screen shows after the guest's points
        /// arrived, and the present screen's points hint each time that screen reports it is shown;
        /// under load either can come after the test has moved on: it is answered where it stands
        /// in the way (always false, so the wait goes on).
        /// </summary>
        private bool DismissLateHint()
        {
            if (Device.Dialogs.Count > 0 && (Texts().Contains("Your first present") || Texts().Contains("The present's price is taken from your points when you redeem it.")))
            {
                Visible(Screen()).First(v => v is Button b && b.Text == "Continue").PerformClick();
            }

            return false;
        }

        /// <summary>
        /// Runs the UI loop until the condition holds (true), or 30 seconds (false).
        /// </summary>
        public bool WaitUntil(Func<bool> condition, int seconds = 30)
        {
            var stopwatch = Stopwatch.StartNew();
            while (stopwatch.Elapsed.TotalSeconds < seconds)
            {
                Device.RunPending();
                if (condition())
                {
                    return true;
                }

                Thread.Sleep(20);
            }

            return false;
        }

        /// <summary>
        /// Waits for a text view with this text (or id name) and taps it, or the nearest view
        /// around it that handles taps, as stubs/Device's click does.
        /// </summary>
        public void Click(string textOrId) => Click(v => v is TextView t && t.Text == textOrId || IdName(v) == textOrId);

        public void Click(Func<View, bool> match)
        {
            var view = WaitForView(match);
            while (!view.HasOnClickListeners && !(view is CompoundButton) && view.Parent is View parent)
            {
                view = parent;
            }

            view.PerformClick();
            Device.RunPending();
        }

        /// <summary>
        /// Types a text into the field with this id name.
        /// </summary>
        public void Type(string idName, string text) => Type(v => IdName(v) == idName, text);

        public void Type(Func<View, bool> match, string text)
        {
            var field = (TextView) WaitForView(match);
            field.RequestFocus();
            field.Text = text;
            Device.RunPending();
        }

        public void Back()
        {
            Activities.Back();
            Device.RunUntilIdle(200, 5000);
        }

        public void Dispose()
        {
            _lastEnd = DateTime.UtcNow;
            Activities.FinishAll();
            // What the app left on the host goes with it, so the next test starts on a clean screen.
            Device.Dialogs.Clear();
            Device.Toasts.Clear();
            Device.StartedIntents.Clear();
            Device.CancelSignIn = false;
            SynchronizationContext.SetSynchronizationContext(_previousContext);
            try
            {
                Directory.Delete(_dataFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
