// Stands in for Android.App: Application, Activity with its lifecycle driven by the device's
// activity stack, Dialog shown on the device's screen, services, pending intents and the manifest
// attributes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }
	[Flags] public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864, Mutable = 33554432 }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public string Name { get; set; }
		public bool NoHistory { get; set; }
		public bool Exported { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
		public Type ParentActivity { get; set; }
		public bool ExcludeFromRecents { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool Debuggable { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public string Theme { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public string Name { get; set; }
		public string Permission { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; } = true;
		public bool Exported { get; set; }
		public string Name { get; set; }
		public string Permission { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name) { Name = name; }
		public string Name { get; }
		public string Value { get; set; }
		public string Resource { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }
		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public int Priority { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class UsesPermissionAttribute : Attribute
	{
		public UsesPermissionAttribute (string name) { Name = name; }
		public string Name { get; }
	}

	public class Application : ContextWrapper
	{
		public Application () : base (null) { }
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public static Context Context => Host.Device.Application;
		public virtual void OnCreate () { }
		public virtual void OnLowMemory () { }
		public virtual void OnTrimMemory (TrimMemory level) { }
		public override Context ApplicationContext => this;
		public static Application Instance => Host.Device.Application;

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}

		internal readonly List<IActivityLifecycleCallbacks> Callbacks = new List<IActivityLifecycleCallbacks> ();
	}

	public class Activity : ContextThemeWrapper
	{
		View content;
		Window window;
		internal int RequestCodeForParent = -1;
		internal Activity Caller;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		internal bool Created;

		public Activity () : base (null) { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Intent Intent { get; set; }
		public Window Window => window ?? (window = new Window (this));
		public IWindowManager WindowManager => Android.Views.WindowManager.Instance;
		public Application Application => Host.Device.Application;
		public bool IsFinishing { get; internal set; }
		public bool IsDestroyed { get; internal set; }
		public virtual string Title { get; set; }
		public Java.Lang.ICharSequence TitleFormatted { get => Title == null ? null : new Java.Lang.String (Title); set => Title = value?.ToString (); }
		/// <summary>
		/// Always null here, while Android returns the view that holds focus.
		/// </summary>
		public View CurrentFocus => null;
		public virtual LayoutInflater LayoutInflater => LayoutInflater.From (this);
		public virtual MenuInflater MenuInflater => new MenuInflater (this);
		public ComponentName ComponentName => new ComponentName (this, GetType ());
		public Activity Parent => null;
		internal View ContentView => content;
		internal IMenu OptionsMenu;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPostResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState) { }
		protected virtual void OnPostCreate (Bundle savedInstanceState) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnBackPressed () { Finish (); }
		public virtual bool OnCreateOptionsMenu (IMenu menu) { return true; }
		public virtual bool OnOptionsItemSelected (IMenuItem item) { return false; }
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Permission [] grantResults) { }
		public virtual void OnTrimMemory (TrimMemory level) { }
		public virtual void OnLowMemory () { }
		public virtual void OnWindowFocusChanged (bool hasFocus) { }
		public virtual void OnAttachedToWindow () { }
		public virtual void OnContentChanged () { }
		/// <summary>
		/// Nothing is passed on to views here and false is returned, whereas Android hands the
		/// event to the window's views.
		/// </summary>
		public virtual bool DispatchTouchEvent (MotionEvent ev) { return false; }

		// The lifecycle steps, called by the device's activity stack.
		internal void PerformCreate (Bundle state) { OnCreate (state); Created = true; OnPostCreate (state); foreach (var c in Application?.Callbacks ?? new List<Application.IActivityLifecycleCallbacks> ()) c.OnActivityCreated (this, state); }
		internal void PerformStart () { OnStart (); }
		internal void PerformRestart () { OnRestart (); }
		internal void PerformResume ()
		{
			OnResume ();
			OnPostResume ();
			if (OptionsMenu == null) {
				OptionsMenu = new Menu (this);
				OnCreateOptionsMenu (OptionsMenu);
			}
			AfterResume ();
			OnWindowFocusChanged (true);
		}
		internal void PerformPause () { BeforePause (); OnPause (); }
		internal void PerformStop () { OnStop (); }
		internal void PerformDestroy () { IsDestroyed = true; BeforeDestroy (); OnDestroy (); }
		internal virtual void AfterResume () { }
		internal virtual void BeforePause () { }
		internal virtual void BeforeDestroy () { }
		internal void PerformNewIntent (Intent intent) { OnNewIntent (intent); }
		internal void PerformActivityResult (int requestCode, Result resultCode, Intent data) { OnActivityResult (requestCode, resultCode, data); }

		public virtual void SetContentView (int layoutResID) { SetContentView (LayoutInflater.Inflate (layoutResID, null)); }
		public virtual void SetContentView (View view) { content = view; view?.AttachedToWindow (); OnContentChanged (); }
		public virtual void SetContentView (View view, ViewGroup.LayoutParams @params) { SetContentView (view); }
		public virtual View FindViewById (int id) { return content?.FindViewById (id); }
		public virtual T FindViewById<T> (int id) where T : View { return content?.FindViewById (id) as T; }

		public override void StartActivity (Intent intent) { Host.Activities.Start (this, intent, -1, null); }
		public virtual void StartActivityForResult (Intent intent, int requestCode) { Host.Activities.Start (this, intent, requestCode, null); }
		public virtual void StartActivityForResult (Intent intent, int requestCode, Bundle options) { StartActivityForResult (intent, requestCode); }
		public virtual void StartActivityForResult (Type activityType, int requestCode) { StartActivityForResult (new Intent (this, activityType), requestCode); }
		public virtual void Finish () { Host.Activities.Finish (this); }
		public void FinishAffinity () { Host.Activities.FinishAll (); }
		public void SetResult (Result resultCode) { ResultCode = resultCode; ResultData = null; }
		public void SetResult (Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
		public void RunOnUiThread (Action action) { if (Host.Device.IsUiThread) action (); else Host.Device.Post (action); }
		public void RunOnUiThread (Java.Lang.IRunnable action) { RunOnUiThread (action.Run); }
		public virtual void InvalidateOptionsMenu () { OptionsMenu = new Menu (this); OnCreateOptionsMenu (OptionsMenu); }
		public void RequestPermissions (string [] permissions, int requestCode)
		{
			// No prompt is shown, unlike Android: the answers come from Host.Device.Grant and
			// reach OnRequestPermissionsResult in a later post.
			var granted = Host.Device.Grant (permissions);
			Host.Device.Post (() => OnRequestPermissionsResult (requestCode, permissions, granted));
		}
		/// <summary>
		/// Always false here, whatever the earlier answers were, while Android can return true
		/// after a denial.
		/// </summary>
		public bool ShouldShowRequestPermissionRationale (string permission) { return false; }
		public void SetTitle (int titleId) { Title = GetString (titleId); }
		/// <summary>
		/// Nothing changes here; the feature is just reported as granted.
		/// </summary>
		public bool RequestWindowFeature (WindowFeatures featureId) { return true; }
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		View content;
		bool cancelable = true;
		IDialogInterfaceOnDismissListener dismissListener;
		IDialogInterfaceOnCancelListener cancelListener;

		public Dialog (Context context) { Context = context; Window = new Window (context); }
		/// <summary>
		/// The theme id is ignored, unlike Android, which styles the dialog with it.
		/// </summary>
		public Dialog (Context context, int themeResId) : this (context) { }
		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; }
		public Window Window { get; }
		public bool IsShowing { get; private set; }
		public virtual string Title { get; private set; }
		public LayoutInflater LayoutInflater => LayoutInflater.From (Context);
		internal View ContentView => content;

		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;
		public event EventHandler ShowEvent;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnStop () { }
		bool created;

		public virtual void Show ()
		{
			if (!created) {
				created = true;
				OnCreate (null);
			}
			if (IsShowing)
				return;
			IsShowing = true;
			Host.Device.Dialogs.Add (this);
			OnStart ();
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			Host.Device.Dialogs.Remove (this);
			OnStop ();
			dismissListener?.OnDismiss (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			cancelListener?.OnCancel (this);
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}

		/// <summary>
		/// Unlike Android, where Hide only hides the window and does not dismiss, this runs the
		/// full Dismiss, removing the dialog from the device's list and calling the dismiss
		/// listener and event.
		/// </summary>
		public void Hide () { Dismiss (); }
		public virtual void OnBackPressed () { if (cancelable) Cancel (); }
		public virtual void SetContentView (View view) { content = view; }
		public virtual void SetContentView (int layoutResID) { content = LayoutInflater.Inflate (layoutResID, null); }
		public virtual void SetContentView (View view, ViewGroup.LayoutParams @params) { content = view; }
		public View FindViewById (int id) { return content?.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return content?.FindViewById (id) as T; }
		public virtual void SetTitle (int titleId) { Title = Context.GetString (titleId); }
		public virtual void SetTitle (Java.Lang.ICharSequence title) { Title = title?.ToString (); }
		public void SetTitle (string title) { Title = title; }
		public void SetCancelable (bool flag) { cancelable = flag; }
		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) { dismissListener = listener; }
		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) { cancelListener = listener; }
		/// <summary>
		/// The listener is dropped, so key presses never reach it here.
		/// </summary>
		public void SetOnKeyListener (IDialogInterfaceOnKeyListener listener) { }
		public bool RequestWindowFeature (int featureId) { return true; }
		public bool RequestWindowFeature (WindowFeatures featureId) { return true; }
		internal bool Cancelable => cancelable;
	}

	public abstract class Service : ContextWrapper
	{
		protected Service () : base (null) { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnCreate () { }
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) { return StartCommandResult.NotSticky; }
		public virtual void OnDestroy () { }
		public abstract IBinder OnBind (Intent intent);
		public Application Application => Host.Device.Application;
	}

	public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }
	[Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	public abstract class IntentService : Service
	{
		protected IntentService () { }
		protected IntentService (string name) { }
		protected IntentService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected abstract void OnHandleIntent (Intent intent);
		public override IBinder OnBind (Intent intent) { return null; }
		public override StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			// Each start runs on its own thread pool task, so intents can be handled at the same
			// time; Android's IntentService handles them one at a time on a single worker and then
			// stops itself.
			System.Threading.Tasks.Task.Run (() => OnHandleIntent (intent));
			return StartCommandResult.NotSticky;
		}
	}

	public sealed class PendingIntent : Java.Lang.Object
	{
		PendingIntent (Context context, Intent intent, bool service) { Context = context; Intent = intent; IsService = service; }
		internal Context Context { get; }
		internal Intent Intent { get; }
		internal bool IsService { get; }
		public IntentSender IntentSender => new IntentSender ();
		/// <summary>
		/// The request code and flags are ignored and a new object comes back on each call, whereas
		/// Android can return or update a matching pending intent.
		/// </summary>
		public static PendingIntent GetService (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent (context, intent, true); }
		public void Send () { if (IsService) Context.StartService (Intent); else Context.SendBroadcast (Intent); }
		/// <summary>
		/// Does nothing here; Send still works after Cancel, unlike Android.
		/// </summary>
		public void Cancel () { }
	}

}
