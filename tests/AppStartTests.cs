using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Widget;
using SyveTor.Stubs.Server;
using TorriDor.Droid;
using TorriDor.Droid.Screens;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The app started as the Android host starts it (the real LpApplication, the launcher
    /// RootActivity and LpFrontend) against the server stand-in: the guest answers the welcome
    /// screens through their views, and the main screen shows the sections and cards the server
    /// sent.
    /// </summary>
    [Collection("Engine")]
    public class AppStartTests
    {
        private static BackendServer _server;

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

        [Fact]
        public void StartShowsWelcomeScreensThenTheServersContentOnTheMainScreen()
        {
            var previousContext = SynchronizationContext.Current;
            var dataFolder = Path.Combine(Path.GetTempPath(), "torridor-app-tests-" + Guid.NewGuid().ToString("N"));
            try
            {
                Device.BindUiThread();
                SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
                Device.AppAssembly = typeof(LpApplication).Assembly;
                Device.ResourceClass = typeof(Resource);
                Device.ResourceFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
                Device.DataFolder = dataFolder;
                Directory.CreateDirectory(dataFolder);

                var application = (LpApplication) Device.Create(typeof(LpApplication));
                Device.Application = application;
                application.OnCreate();
                var intent = new Intent(application, typeof(RootActivity)).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
                Activities.Start(application, intent, -1, null);

                // The server's welcome message, then the city, both legal documents and the promo
                // code, as the server's partner asks for them.
                Click(WaitForView(v => v is Button b && b.Text == "OK"));
                Click(WaitForView(v => IdName(v) == "city_button" && ((TextView) v).Text == "Northtown"));
                Assert.Equal("Terms of use", ((TextView) WaitForView(v => IdName(v) == "title_text")).Text);
                Click(WaitForView(v => IdName(v) == "agree"));
                WaitForView(v => IdName(v) == "title_text" && ((TextView) v).Text == "Privacy policy");
                Click(WaitForView(v => IdName(v) == "agree"));
                Click(WaitForView(v => IdName(v) == "skip_button"));

                WaitForView(v => IdName(v) == "main_screen_list");
                var texts = Visible(Screen()).OfType<TextView>().Select(t => t.Text).ToList();
                Assert.Contains("Today's offers", texts);
                Assert.Contains("Breakfast combo 20% off", texts);
                Assert.Contains("Until 11:00", texts);
                Assert.Contains("Soup of the day", texts);
                Assert.Contains("Presents for points", texts);
                Assert.Contains("Free coffee", texts);
                Assert.Contains("Contact us", texts);
                Assert.Contains("Book a table", texts);
                // Cards of the other city stay out.
                Assert.DoesNotContain("Riverside terrace is open", texts);

                // Back on the main screen leaves the app.
                Activities.Back();
                Device.RunUntilIdle(200, 5000);
                Assert.Null(Device.TopActivity);
            }
            finally
            {
                Activities.FinishAll();
                SynchronizationContext.SetSynchronizationContext(previousContext);
                try
                {
                    Directory.Delete(dataFolder, true);
                }
                catch (IOException)
                {
                }
            }
        }

        private static Android.Views.View Screen()
        {
            var dialog = Device.Dialogs.LastOrDefault();
            return dialog != null ? Device.ContentOf(dialog) : Device.ContentOf(Device.TopActivity);
        }

        private static string IdName(Android.Views.View view)
        {
            return view.Id <= 0 ? null : Device.ResourceName("Id", view.Id);
        }

        private static IEnumerable<Android.Views.View> Visible(Android.Views.View view)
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
        /// Runs the UI loop until the screen shows a view that matches.
        /// </summary>
        private static Android.Views.View WaitForView(Func<Android.Views.View, bool> match)
        {
            var stopwatch = Stopwatch.StartNew();
            while (stopwatch.Elapsed.TotalSeconds < 30)
            {
                Device.RunPending();
                var view = Visible(Screen()).FirstOrDefault(match);
                if (view != null)
                {
                    return view;
                }

                Thread.Sleep(20);
            }

            var shown = string.Join(", ", Visible(Screen()).Select(v => IdName(v) + " " + (v as TextView)?.Text));
            throw new Xunit.Sdk.XunitException("The screen never showed the view looked for; it shows: " + shown);
        }

        private static void Click(Android.Views.View view)
        {
            view.PerformClick();
            Device.RunPending();
        }
    }
}
