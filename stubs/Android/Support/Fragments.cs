// Stands in for AndroidX.Fragment.App (Fragment, DialogFragment, FragmentActivity,
// Android.Support.V4.App.FragmentManager, FragmentPagerAdapter). The Android.Support.V4.App names derive from these
// (Support/SupportNames.cs), so one implementation serves both. Fragment lifecycles follow their activity; a transaction's replace/add/remove
// changes what the container view shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AndroidX.Fragment.App
{
	using View = Android.Views.View;
	public class Fragment : Java.Lang.Object
	{
		internal FragmentActivity Host_;
		internal Fragment ParentFragment_;
		Android.Support.V4.App.FragmentManager childManager;
		View view;
		internal int ContainerId;
		internal bool Added;
		internal bool Resumed;

		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Bundle Arguments { get; set; }
		public FragmentActivity Activity => Host_;
		public Context Context => Host_;
		public View View => view;
		public string Tag { get; internal set; }
		public int Id => ContainerId;
		public bool IsAdded => Added;
		public bool IsVisible => Added && view != null && view.IsShown;
		/// <summary>
		/// True whenever the fragment is not added, unlike AndroidX, where it is true only after an
		/// explicit detach transaction.
		/// </summary>
		public bool IsDetached => !Added;
		public bool IsRemoving { get; internal set; }
		public bool IsHidden { get; internal set; }
		/// <summary>
		/// Always false in this stub, unlike AndroidX, where it is true once the host has saved its
		/// state and stays true until the state is restored or the fragment is reattached.
		/// </summary>
		public bool IsStateSaved => false;
		public bool HasOptionsMenu { get; private set; }
		public Fragment TargetFragment { get; private set; }
		public int TargetRequestCode { get; private set; }
		public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;
		public Android.Support.V4.App.FragmentManager FragmentManager => ParentFragment_ != null ? ParentFragment_.ChildFragmentManager : Host_?.SupportFragmentManager;
		public Android.Support.V4.App.FragmentManager ChildFragmentManager => childManager ?? (childManager = new Android.Support.V4.App.FragmentManager (Host_, this));
		public LayoutInflater LayoutInflater => LayoutInflater.From (Host_);
		public FragmentActivity RequireActivity () { return Host_ ?? throw new Java.Lang.IllegalStateException ("Fragment " + this + " not attached to an activity."); }

		public virtual void OnAttach (Context context) { }
		public virtual void OnAttach (Android.App.Activity activity) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnDetach () { }
		public virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual void OnActivityResult (int requestCode, int resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults) { }
		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater) { }
		public virtual bool OnOptionsItemSelected (IMenuItem item) { return false; }
		public virtual void OnHiddenChanged (bool hidden) { }
		public virtual void OnLowMemory () { }

		public string GetString (int resId) { return Resources.GetString (resId); }
		public string GetString (int resId, params Java.Lang.Object [] formatArgs) { return Resources.GetString (resId, formatArgs); }
		public void StartActivity (Intent intent) { Host_?.StartActivity (intent); }
		public void StartActivityForResult (Intent intent, int requestCode) { Host_?.StartActivityForResult (intent, requestCode); }
		public void RequestPermissions (string [] permissions, int requestCode)
		{
			var granted = Android.Host.Device.Grant (permissions);
			Android.Host.Device.Post (() => OnRequestPermissionsResult (requestCode, permissions, granted));
		}
		/// <summary>
		/// Always false here, whereas AndroidX returns true when the user has denied the permission
		/// before and a rationale should be shown.
		/// </summary>
		public bool ShouldShowRequestPermissionRationale (string permission) { return false; }

		// The lifecycle steps, called by the fragment manager.
		internal void PerformAttach (FragmentActivity activity)
		{
			Host_ = activity;
			Added = true;
			OnAttach ((Context) activity);
			OnAttach ((Android.App.Activity) activity);
			// The saved state is always null in this stub, unlike AndroidX, which passes the saved
			// bundle back to a re-created fragment.
			OnCreate (null);
		}

		internal View PerformCreateView (ViewGroup container)
		{
			view = OnCreateView (LayoutInflater.From (Host_), container, null);
			if (view != null)
				OnViewCreated (view, null);
			OnActivityCreated (null);
			return view;
		}

		internal void PerformStart () { OnStart (); }
		internal void PerformResume () { if (Resumed) return; Resumed = true; OnResume (); childManager?.ResumeAll (); }
		internal void PerformPause () { if (!Resumed) return; Resumed = false; childManager?.PauseAll (); OnPause (); }
		internal void PerformStop () { OnStop (); }
		internal void PerformDestroy ()
		{
			childManager?.DestroyAll ();
			OnDestroyView ();
			OnDestroy ();
			OnDetach ();
			view = null;
			Added = false;
		}
	}

	public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
	{
		public const int StyleNoFrame = 2;

		Dialog dialog;

		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Dialog Dialog => dialog;
		public bool Cancelable { get; set; } = true;
		public bool ShowsDialog { get; set; } = true;
		public int Theme { get; private set; }
		/// <summary>
		/// The style argument is dropped and only the theme is kept, unlike AndroidX, where the
		/// style can remove the title or the frame of the dialog.
		/// </summary>
		public void SetStyle (int style, int theme) { Theme = theme; }
		public void SetStyle (Android.App.DialogFragmentStyle style, int theme) { Theme = theme; }

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) { return new Dialog (Activity); }
		public virtual void OnCancel (IDialogInterface dialog) { }
		public virtual void OnDismiss (IDialogInterface dialog) { if (IsAdded && !IsRemoving) FragmentManager?.BeginTransaction ().Remove (this).CommitAllowingStateLoss (); }

		public virtual void Show (Android.Support.V4.App.FragmentManager manager, string tag)
		{
			manager.BeginTransaction ().Add (this, tag).Commit ();
		}

		public virtual int Show (Android.Support.V4.App.FragmentTransaction transaction, string tag)
		{
			transaction.Add (this, tag);
			return transaction.Commit ();
		}

		public virtual void Dismiss () { dialog?.Dismiss (); if (IsAdded) FragmentManager?.BeginTransaction ().Remove (this).CommitAllowingStateLoss (); }

		// As the platform does, the dialog is made before the fragment's view, and shown after it.
		internal void CreateDialog ()
		{
			if (ShowsDialog)
				dialog = OnCreateDialog (null);
		}

		internal void ShowDialog ()
		{
			if (!ShowsDialog || dialog == null)
				return;
			if (View != null && dialog.ContentView == null)
				dialog.SetContentView (View);
			dialog.SetCancelable (Cancelable);
			dialog.SetOnCancelListener (this);
			dialog.SetOnDismissListener (this);
			dialog.Show ();
		}

		internal void CloseDialog ()
		{
			var d = dialog;
			dialog = null;
			if (d != null && d.IsShowing) {
				d.SetOnDismissListener (null);
				d.Dismiss ();
			}
		}
	}

	public class FragmentActivity : Android.App.Activity
	{
		Android.Support.V4.App.FragmentManager manager;
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Android.Support.V4.App.FragmentManager SupportFragmentManager => manager ?? (manager = new Android.Support.V4.App.FragmentManager (this));

		protected override void OnResume () { base.OnResume (); }
		internal override void AfterResume () { manager?.ResumeAll (); }
		internal override void BeforePause () { manager?.PauseAll (); }
		internal override void BeforeDestroy () { manager?.DestroyAll (); }
		public override void OnBackPressed ()
		{
			if (manager != null && manager.DispatchBack ())
				return;
			base.OnBackPressed ();
		}

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			// Every added fragment receives each result here, whereas AndroidX delivers a result
			// only to the fragment that started that request.
			foreach (var f in manager?.Fragments ?? new List<Fragment> ())
				f.OnActivityResult (requestCode, (int) resultCode, data);
		}

	}

	public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
	{
		readonly Android.Support.V4.App.FragmentManager manager;
		protected FragmentPagerAdapter (Android.Support.V4.App.FragmentManager fm) { manager = fm; }
		/// <summary>
		/// The behavior value is ignored, so every page fragment is resumed, unlike AndroidX, where
		/// the resume-only-current behavior keeps pages other than the current one at the started
		/// state.
		/// </summary>
		protected FragmentPagerAdapter (Android.Support.V4.App.FragmentManager fm, int behavior) { manager = fm; }
		protected FragmentPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract Fragment GetItem (int position);
		public virtual long GetItemId (int position) { return position; }
		public override bool IsViewFromObject (View view, Java.Lang.Object @object) { return (@object as Fragment)?.View == view; }
		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			var f = GetItem (position);
			// GetItem is called for every instantiation here, whereas AndroidX first looks up a
			// fragment already made for that item id and reattaches it; AndroidX tags use an
			// android:switcher: prefix.
			manager.BeginTransaction ().Add (container.Id, f, "pager:" + container.Id + ":" + GetItemId (position)).CommitNow ();
			return f;
		}
		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			if (@object is Fragment f)
				manager.BeginTransaction ().Remove (f).CommitNow ();
		}
	}

	public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
	{
		protected FragmentStatePagerAdapter (Android.Support.V4.App.FragmentManager fm) : base (fm) { }
		protected FragmentStatePagerAdapter (Android.Support.V4.App.FragmentManager fm, int behavior) : base (fm, behavior) { }
	}
}

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	public abstract class FragmentTransaction : Java.Lang.Object
	{
		public abstract FragmentTransaction Add (global::AndroidX.Fragment.App.Fragment fragment, string tag);
		public abstract FragmentTransaction Add (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment);
		public abstract FragmentTransaction Add (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment, string tag);
		public abstract FragmentTransaction Replace (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment);
		public abstract FragmentTransaction Replace (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment, string tag);
		public abstract FragmentTransaction Remove (global::AndroidX.Fragment.App.Fragment fragment);
		public abstract FragmentTransaction Show (global::AndroidX.Fragment.App.Fragment fragment);
		public abstract FragmentTransaction Hide (global::AndroidX.Fragment.App.Fragment fragment);
		public abstract FragmentTransaction Attach (global::AndroidX.Fragment.App.Fragment fragment);
		public abstract FragmentTransaction Detach (global::AndroidX.Fragment.App.Fragment fragment);
		public abstract FragmentTransaction AddToBackStack (string name);
		public abstract FragmentTransaction SetCustomAnimations (int enter, int exit);
		public abstract FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit);
		public abstract FragmentTransaction SetTransition (int transit);
		public abstract FragmentTransaction SetReorderingAllowed (bool reorderingAllowed);
		public abstract FragmentTransaction AddSharedElement (View sharedElement, string name);
		public abstract int Commit ();
		public abstract int CommitAllowingStateLoss ();
		public abstract void CommitNow ();
		public abstract void CommitNowAllowingStateLoss ();
	}

	/// The fragments of one activity (or one parent fragment), in the order they were added.
	public class FragmentManager : Java.Lang.Object
	{
		public interface IOnBackStackChangedListener : IJavaObject { void OnBackStackChanged (); }

		readonly global::AndroidX.Fragment.App.FragmentActivity activity;
		readonly global::AndroidX.Fragment.App.Fragment parent;
		readonly List<global::AndroidX.Fragment.App.Fragment> fragments = new List<global::AndroidX.Fragment.App.Fragment> ();
		readonly List<List<Action>> backStack = new List<List<Action>> ();
		readonly List<IOnBackStackChangedListener> backStackListeners = new List<IOnBackStackChangedListener> ();

		internal FragmentManager (global::AndroidX.Fragment.App.FragmentActivity activity, global::AndroidX.Fragment.App.Fragment parent = null) { this.activity = activity; this.parent = parent; }

		public IList<global::AndroidX.Fragment.App.Fragment> Fragments => fragments.ToList ();
		public bool IsDestroyed => activity == null || activity.IsDestroyed;
		public bool IsStateSaved => false;
		public FragmentTransaction BeginTransaction () { return new Transaction (this); }
		public global::AndroidX.Fragment.App.Fragment FindFragmentById (int id) { return fragments.LastOrDefault (f => f.ContainerId == id); }
		public global::AndroidX.Fragment.App.Fragment FindFragmentByTag (string tag) { return fragments.LastOrDefault (f => f.Tag == tag); }
		/// <summary>
		/// Returns true without running commits that are still posted, unlike AndroidX, which runs
		/// them first and returns whether any ran.
		/// </summary>
		public bool ExecutePendingTransactions () { return true; }
		public event EventHandler BackStackChanged;

		public bool PopBackStackImmediate ()
		{
			if (backStack.Count == 0)
				return false;
			var undo = backStack [backStack.Count - 1];
			backStack.RemoveAt (backStack.Count - 1);
			for (int i = undo.Count - 1; i >= 0; i--)
				undo [i] ();
			BackStackChangedNow ();
			return true;
		}

		public void PopBackStack () { Android.Host.Device.Post (() => PopBackStackImmediate ()); }
		/// <summary>
		/// The name is ignored: one entry is popped, or every entry when the inclusive flag is set,
		/// whereas AndroidX pops down to the named entry.
		/// </summary>
		public void PopBackStack (string name, int flags) { Android.Host.Device.Post (() => { while (PopBackStackImmediate () && flags == PopBackStackInclusive && backStack.Count > 0) { } }); }
		public const int PopBackStackInclusive = 1;

		void BackStackChangedNow ()
		{
			foreach (var l in backStackListeners.ToArray ())
				l.OnBackStackChanged ();
			BackStackChanged?.Invoke (this, EventArgs.Empty);
		}

		ViewGroup Container (int id)
		{
			if (id == 0)
				return null;
			var root = parent != null ? parent.View : activity?.ContentView;
			return root?.FindViewById (id) as ViewGroup;
		}

		internal void AddFragment (global::AndroidX.Fragment.App.Fragment f, int containerId, string tag)
		{
			f.ContainerId = containerId;
			f.Tag = tag ?? f.Tag;
			f.ParentFragment_ = parent;
			f.IsRemoving = false;
			fragments.Add (f);
			f.PerformAttach (activity);
			(f as global::AndroidX.Fragment.App.DialogFragment)?.CreateDialog ();
			var container = Container (containerId);
			var view = f.PerformCreateView (container);
			if (view != null && container != null && !(f is global::AndroidX.Fragment.App.DialogFragment df && df.ShowsDialog && containerId == 0))
				container.AddView (view);
			(f as global::AndroidX.Fragment.App.DialogFragment)?.ShowDialog ();
			if (activity != null && activity.Created) {
				f.PerformStart ();
				if (!activity.IsFinishing)
					f.PerformResume ();
			}
		}

		internal void RemoveFragment (global::AndroidX.Fragment.App.Fragment f)
		{
			if (!fragments.Remove (f))
				return;
			f.IsRemoving = true;
			(f as global::AndroidX.Fragment.App.DialogFragment)?.CloseDialog ();
			if (f.Resumed) {
				f.PerformPause ();
				f.PerformStop ();
			}
			if (f.View?.Parent is ViewGroup container)
				container.RemoveView (f.View);
			f.PerformDestroy ();
		}

		internal void SetHidden (global::AndroidX.Fragment.App.Fragment f, bool hidden)
		{
			f.IsHidden = hidden;
			if (f.View != null)
				f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
			f.OnHiddenChanged (hidden);
		}

		internal void ResumeAll () { foreach (var f in fragments.ToList ()) if (!f.Resumed) { f.PerformStart (); f.PerformResume (); } }
		internal void PauseAll () { foreach (var f in fragments.ToList ()) if (f.Resumed) { f.PerformPause (); f.PerformStop (); } }
		internal void DestroyAll () { foreach (var f in fragments.ToList ()) RemoveFragment (f); }
		internal bool DispatchBack () { return PopBackStackImmediate (); }

		class Transaction : FragmentTransaction
		{
			readonly FragmentManager manager;
			readonly List<(Action run, Action undo)> ops = new List<(Action, Action)> ();
			bool addToBackStack;
			bool committed;

			public Transaction (FragmentManager manager) { this.manager = manager; }

			FragmentTransaction Op (Action run, Action undo) { ops.Add ((run, undo)); return this; }

			public override FragmentTransaction Add (global::AndroidX.Fragment.App.Fragment fragment, string tag) { return Add (0, fragment, tag); }
			public override FragmentTransaction Add (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment) { return Add (containerViewId, fragment, null); }
			public override FragmentTransaction Add (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment, string tag)
			{
				return Op (() => manager.AddFragment (fragment, containerViewId, tag), () => manager.RemoveFragment (fragment));
			}
			public override FragmentTransaction Replace (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment) { return Replace (containerViewId, fragment, null); }
			public override FragmentTransaction Replace (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment, string tag)
			{
				List<global::AndroidX.Fragment.App.Fragment> old = null;
				return Op (() => {
					old = manager.fragments.Where (f => f.ContainerId == containerViewId && f != fragment).ToList ();
					foreach (var f in old)
						manager.RemoveFragment (f);
					manager.AddFragment (fragment, containerViewId, tag);
				}, () => {
					manager.RemoveFragment (fragment);
					foreach (var f in old)
						manager.AddFragment (f, f.ContainerId, f.Tag);
				});
			}
			public override FragmentTransaction Remove (global::AndroidX.Fragment.App.Fragment fragment)
			{
				int container = fragment.ContainerId;
				return Op (() => manager.RemoveFragment (fragment), () => manager.AddFragment (fragment, container, fragment.Tag));
			}
			public override FragmentTransaction Show (global::AndroidX.Fragment.App.Fragment fragment) { return Op (() => manager.SetHidden (fragment, false), () => manager.SetHidden (fragment, true)); }
			public override FragmentTransaction Hide (global::AndroidX.Fragment.App.Fragment fragment) { return Op (() => manager.SetHidden (fragment, true), () => manager.SetHidden (fragment, false)); }
			public override FragmentTransaction Attach (global::AndroidX.Fragment.App.Fragment fragment) { return Show (fragment); }
			/// <summary>
			/// Detach only hides the view here, unlike AndroidX, where detach destroys the
			/// fragment's view hierarchy while keeping the fragment.
			/// </summary>
			public override FragmentTransaction Detach (global::AndroidX.Fragment.App.Fragment fragment) { return Hide (fragment); }
			public override FragmentTransaction AddToBackStack (string name) { addToBackStack = true; return this; }
			/// <summary>
			/// Animations and transitions are accepted and ignored, so changes appear at once.
			/// </summary>
			public override FragmentTransaction SetCustomAnimations (int enter, int exit) { return this; }
			public override FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) { return this; }
			public override FragmentTransaction SetTransition (int transit) { return this; }
			public override FragmentTransaction SetReorderingAllowed (bool reorderingAllowed) { return this; }
			public override FragmentTransaction AddSharedElement (View sharedElement, string name) { return this; }

			void Run ()
			{
				if (committed)
					return;
				committed = true;
				foreach (var op in ops)
					op.run ();
				if (addToBackStack) {
					manager.backStack.Add (ops.Select (o => o.undo).ToList ());
					manager.BackStackChangedNow ();
				}
			}

			/// <summary>
			/// Returns the back-stack size even without AddToBackStack, whereas AndroidX returns a
			/// negative number in that case and the entry id otherwise.
			/// </summary>
			public override int Commit () { Android.Host.Device.Post (Run); return manager.backStack.Count; }
			public override int CommitAllowingStateLoss () { return Commit (); }
			public override void CommitNow () { Run (); }
			public override void CommitNowAllowingStateLoss () { Run (); }
		}
	}
}

namespace Android.App
{
	public enum DialogFragmentStyle { Normal = 0, NoTitle = 1, NoFrame = 2, NoInput = 3 }
}
