/*
 * Sets up process-wide services when the Android app process starts, before any activity runs. It
 * builds the screen controller, connects the core backend to a frontend, and registers crash
 * reporting, a connectivity receiver, the Facebook SDK, TLS certificate checking and the payment
 * key. It also routes unhandled Android exceptions to the backend. The static ScreenController
 * reads its field through the current Context, so it works only after OnCreate has run.
 * Memory-pressure callbacks go to the image loader, and InitGeofenceIfNeed starts geofencing on
 * demand.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Multidex;
using HockeyApp.Android;
using SyveTor.Core;
using SyveTor.Core.Logger;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Implementations;
using TorriDor.Droid.Utils.Receivers;
using TorriDor.Droid.Utils.Screencontroller;
using Plugin.Messaging;
using Stripe;
using TorriDor.Droid.Base.Utils;
using Xamarin.Facebook;

namespace TorriDor.Droid
{
	[Application(Debuggable = false, Icon = "@drawable/ic_")]
	public class LpApplication : MultiDexApplication
	{
		private ScreenController _screenController;
		/// <summary>
		/// Casts the application Context to this class and returns its controller, which is only
		/// set once OnCreate assigns the field.
		/// </summary>
		public static ScreenController ScreenController => (Context as LpApplication)._screenController;

		public GeoFence GeoFence { get; } = new GeoFence();

		/// <summary>
		/// Xamarin uses this constructor when it wraps an existing Java instance of the
		/// application.
		/// </summary>
		protected LpApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override void OnCreate()
		{
			base.OnCreate();

			_screenController = new ScreenController(this);

			var frontend = new LpFrontend();

			//Init SyveTorCore lib
			LpBackend.Initialize(new Core(), frontend);

			//Init HockeyApp crash analytics
            InitCrashAnalytics();

			// Logs each change of the device's connection.
			RegisterReceiver(new InternetConnectionReceiver(), new IntentFilter(Android.Net.ConnectivityManager.ConnectivityAction));

			//Инициализация ФБ для запуска БЕЗ mainActivity (для пушей и т.п.)
			try
			{
				// The SDK is only initialised on API level 15 or higher, and a failure is logged
				// instead of stopping startup.
				if ((int) Build.VERSION.SdkInt >= 15)
					FacebookSdk.SdkInitialize(ApplicationContext);
			}
			catch (Exception e)
			{
				LpLogger.LOG_E("Cannot init facebook sdk", e);
			}


			try
			{
				// Adds a handler that accepts a server certificate only when the platform reports
				// no SSL policy errors. A failure to register it is logged as a warning.
				ServicePointManager.ServerCertificateValidationCallback += 
					(sender, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            }
			catch (Exception exception)
			{
				LpLogger.LOG_W("ServicePointManager.ServerCertificateValidationCallback exception", exception);
			}

            StripeClient.DefaultPublishableKey = "pk_test_1234-YOUR-KEY-HERE";

            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentOnUnhandledExceptionRaiser;
		}

		private void AndroidEnvironmentOnUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs raiseThrowableEventArgs)
		{
			// Passes the exception's source and full text to the backend, which relies on
			// LpBackend.Initialize having run earlier in OnCreate.
			LpBackend.Instance.HandleFatalException(raiseThrowableEventArgs.Exception.Source, raiseThrowableEventArgs.Exception.ToString());
		}

        public override void OnLowMemory()
		{
			base.OnLowMemory();
			AndroidImageLoader.OnLowMemory(this);
		}

		public override void OnTrimMemory(TrimMemory level)
		{
			base.OnTrimMemory(level);
			AndroidImageLoader.OnTrimMemory(this, level);
		}

		private void InitCrashAnalytics()
		{
			var hockeyCrashMangerListener = new HockeyCrashMangerListener();
			CrashManager.Register(Context, "YOUR-HOCKEYAPP-APP-ID", hockeyCrashMangerListener);
			HockeyApp.Android.Utils.HockeyLog.LogLevel = (int) Android.Util.LogPriority.Verbose;
		}

		public void InitGeofenceIfNeed()
		{
			// Zone update and geofencing setup are skipped while GeoFence.IsChecked is true.
			if (!GeoFence.IsChecked)
				GeoFence.DoUpdateGeofenceZonesAndInitGeofencing();
		}
	}
}
