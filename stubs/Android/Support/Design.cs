// Stands in for Material and AndroidX.CoordinatorLayout (AppBarLayout, CoordinatorLayout and its
// behaviours, TabLayout, TextInputLayout) and for Android.Support.Design.Widget's FloatingActionButton,
// Snackbar..., AppCompatDialog and MultiDex. The Android.Support.Design.Widget names of the first
// group derive from these (Support/SupportNames.cs).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
	using View = Android.Views.View;

	public class FloatingActionButton : ImageButton
	{
		public FloatingActionButton (Context context) : base (context) { }
		public FloatingActionButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public void Show () { Visibility = ViewStates.Visible; }
		public void Hide () { Visibility = ViewStates.Gone; }
	}

	public class BottomNavigationView : FrameLayout
	{
		public BottomNavigationView (Context context) : base (context) { }
		public BottomNavigationView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public IMenu Menu => menu ?? (menu = new Android.Views.Menu (Context));
		IMenu menu;
	}

	public class NavigationView : FrameLayout
	{
		public NavigationView (Context context) : base (context) { }
		public NavigationView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public IMenu Menu => menu ?? (menu = new Android.Views.Menu (Context));
		IMenu menu;
	}

	public class ScrimInsetsFrameLayout : FrameLayout
	{
		public ScrimInsetsFrameLayout (Context context) : base (context) { }
		public ScrimInsetsFrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	/// A snackbar shows its text as a toast on the device's screen.
	public sealed class Snackbar : Java.Lang.Object
	{
		readonly string text;
		Snackbar (View view, string text) { View = view; this.text = text; }
		public View View { get; }
		/// <summary>
		/// The duration is ignored, and Show puts the text on the host's toast list instead of
		/// showing a bar on the view as Material does.
		/// </summary>
		public static Snackbar Make (View view, string text, int duration) { return new Snackbar (view, text); }
		public static Snackbar Make (View view, int resId, int duration) { return new Snackbar (view, view.Context.GetString (resId)); }
		/// <summary>
		/// No action button is added here, whereas Material shows one that calls the listener.
		/// </summary>
		public Snackbar SetAction (string text, Action<View> listener) { return this; }
		public void Show () { Android.Host.Device.Toasts.Add (text); }
		/// <summary>
		/// Does nothing here, whereas Material hides the snackbar.
		/// </summary>
		public void Dismiss () { }
	}

	public class BottomSheetDialog : AndroidX.AppCompat.App.AppCompatDialog
	{
		public BottomSheetDialog (Context context) : base (context) { }
		public BottomSheetDialog (Context context, int theme) : base (context, theme) { }
	}
}

namespace AndroidX.AppCompat.App
{
	public class AppCompatDialog : Android.App.Dialog
	{
		public AppCompatDialog (Context context) : base (context) { }
		public AppCompatDialog (Context context, int theme) : base (context, theme) { }
	}

}

namespace AndroidX.MultiDex
{
	public class MultiDexApplication : Android.App.Application
	{
		public MultiDexApplication () { }
		protected MultiDexApplication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public static class MultiDex
	{
	}
}

namespace AndroidX.CoordinatorLayout.Widget
{
	using View = global::Android.Views.View;
	using global::Android.Content;
	using global::Android.Graphics;
	using global::Android.Graphics.Drawables;
	using global::Android.Runtime;
	using global::Android.Util;
	using global::Android.Views;
	using global::Android.Widget;

	public class CoordinatorLayout : ViewGroup
	{
		public CoordinatorLayout (Context context) : base (context) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CoordinatorLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract class Behavior : Java.Lang.Object
		{
			protected Behavior () { }
			protected Behavior (Context context, IAttributeSet attrs) { }
			public virtual bool LayoutDependsOn (CoordinatorLayout parent, Java.Lang.Object child, View dependency) { return false; }
			public virtual bool OnDependentViewChanged (CoordinatorLayout parent, Java.Lang.Object child, View dependency) { return false; }
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public Behavior Behavior { get; set; }
			public GravityFlags Gravity;
		}
	}

	public class ViewOffsetBehavior : CoordinatorLayout.Behavior
	{
		public ViewOffsetBehavior () { }
		public ViewOffsetBehavior (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public int TopAndBottomOffset { get; set; }
	}

	public class HeaderBehavior : ViewOffsetBehavior
	{
		public HeaderBehavior () { }
		public HeaderBehavior (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Google.Android.Material.AppBar
{
	using View = global::Android.Views.View;
	using global::Android.Content;
	using global::Android.Graphics;
	using global::Android.Graphics.Drawables;
	using global::Android.Runtime;
	using global::Android.Util;
	using global::Android.Views;
	using global::Android.Widget;

	public class AppBarLayout : LinearLayout
	{
		public interface IOnOffsetChangedListener : IJavaObject { void OnOffsetChanged (AppBarLayout appBarLayout, int verticalOffset); }

		public class OffsetChangedEventArgs : EventArgs
		{
			public OffsetChangedEventArgs (AppBarLayout appBarLayout, int verticalOffset) { AppBarLayout = appBarLayout; VerticalOffset = verticalOffset; }
			public AppBarLayout AppBarLayout { get; }
			public int VerticalOffset { get; }
		}

		readonly List<IOnOffsetChangedListener> listeners = new List<IOnOffsetChangedListener> ();
		public AppBarLayout (Context context) : base (context) { Orientation = Orientation.Vertical; }
		public AppBarLayout (Context context, IAttributeSet attrs) : base (context, attrs) { Orientation = Orientation.Vertical; }
		protected AppBarLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Always 0 here, whereas Material returns how far the bar's children can scroll.
		/// </summary>
		public int TotalScrollRange => 0;
		public event EventHandler<OffsetChangedEventArgs> OffsetChanged;
		public void AddOnOffsetChangedListener (IOnOffsetChangedListener listener) { listeners.Add (listener); }
		public void SetExpanded (bool expanded) { SetExpanded (expanded, true); }
		/// <summary>
		/// The bar is never moved here, and every listener gets offset 0 whatever expanded says,
		/// whereas in Material collapsing moves the bar and reports a negative offset.
		/// </summary>
		public void SetExpanded (bool expanded, bool animate)
		{
			foreach (var l in listeners.ToArray ())
				l.OnOffsetChanged (this, 0);
			OffsetChanged?.Invoke (this, new OffsetChangedEventArgs (this, 0));
		}

		public class Behavior : global::AndroidX.CoordinatorLayout.Widget.HeaderBehavior
		{
			public Behavior () { }
			public Behavior (Context context, IAttributeSet attrs) : base (context, attrs) { }
			public void SetDragCallback (DragCallback callback) { Callback = callback; }
			public DragCallback Callback { get; private set; }

			public abstract class DragCallback : Java.Lang.Object
			{
				public abstract bool CanDrag (Java.Lang.Object appBarLayout);
			}
		}

		public class ScrollingViewBehavior : global::AndroidX.CoordinatorLayout.Widget.ViewOffsetBehavior
		{
			public ScrollingViewBehavior () { }
			public ScrollingViewBehavior (Context context, IAttributeSet attrs) : base (context, attrs) { }
		}

		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
		}
	}

	public class CollapsingToolbarLayout : FrameLayout
	{
		public CollapsingToolbarLayout (Context context) : base (context) { }
		public CollapsingToolbarLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public string Title { get; set; }
	}
}

namespace Google.Android.Material.Tabs
{
	using View = global::Android.Views.View;
	using global::Android.Content;
	using global::Android.Graphics;
	using global::Android.Graphics.Drawables;
	using global::Android.Runtime;
	using global::Android.Util;
	using global::Android.Views;
	using global::Android.Widget;

	public class TabLayout : HorizontalScrollView
	{
		public interface IOnTabSelectedListener : IJavaObject
		{
			void OnTabReselected (Tab tab);
			void OnTabSelected (Tab tab);
			void OnTabUnselected (Tab tab);
		}

		public class TabSelectedEventArgs : EventArgs
		{
			public TabSelectedEventArgs (Tab tab) { Tab = tab; }
			public Tab Tab { get; }
		}

		readonly List<Tab> tabs = new List<Tab> ();
		readonly List<IOnTabSelectedListener> listeners = new List<IOnTabSelectedListener> ();
		Tab selected;

		public TabLayout (Context context) : base (context) { }
		public TabLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int SelectedTabPosition => selected?.Position ?? -1;
		public event EventHandler<TabSelectedEventArgs> TabSelected;
		public event EventHandler<TabSelectedEventArgs> TabUnselected;
		public event EventHandler<TabSelectedEventArgs> TabReselected;
		public Tab NewTab () { return new Tab (this); }
		public void AddTab (Tab tab) { tab.Position = tabs.Count; tabs.Add (tab); if (selected == null) Select (tab); }
		/// <summary>
		/// Here only tab selection drives the pager, whereas Material's version also follows page
		/// swipes and adapter changes.
		/// </summary>
		public void SetupWithViewPager (global::AndroidX.ViewPager.Widget.ViewPager viewPager)
		{
			tabs.Clear ();
			selected = null;
			var adapter = viewPager?.Adapter;
			if (adapter == null)
				return;
			for (int i = 0; i < adapter.Count; i++)
				AddTab (NewTab ().SetText (adapter.GetPageTitleFormatted (i)?.ToString ()));
			TabSelected += (s, e) => viewPager.CurrentItem = e.Tab.Position;
		}

		internal void Select (Tab tab)
		{
			if (selected == tab) {
				foreach (var l in listeners.ToArray ()) l.OnTabReselected (tab);
				TabReselected?.Invoke (this, new TabSelectedEventArgs (tab));
				return;
			}
			var old = selected;
			selected = tab;
			if (old != null) {
				foreach (var l in listeners.ToArray ()) l.OnTabUnselected (old);
				TabUnselected?.Invoke (this, new TabSelectedEventArgs (old));
			}
			foreach (var l in listeners.ToArray ()) l.OnTabSelected (tab);
			TabSelected?.Invoke (this, new TabSelectedEventArgs (tab));
		}

		public sealed class Tab : Java.Lang.Object
		{
			readonly TabLayout parent;
			internal Tab (TabLayout parent) { this.parent = parent; }
			public int Position { get; internal set; }
			public string Text { get; private set; }
			public View CustomView { get; private set; }
			public Java.Lang.Object Tag { get; set; }
			public Tab SetText (string text) { Text = text; return this; }
			public Tab SetText (int resId) { Text = parent.Context.GetString (resId); return this; }
			/// <summary>
			/// Icons are ignored here, whereas Material shows them on the tab.
			/// </summary>
			public Tab SetIcon (int resId) { return this; }
			public Tab SetIcon (Drawable icon) { return this; }
			public Tab SetCustomView (View view) { CustomView = view; return this; }
			public Tab SetCustomView (int layoutResId) { CustomView = LayoutInflater.From (parent.Context).Inflate (layoutResId, null); return this; }
			public Tab SetTag (Java.Lang.Object tag) { Tag = tag; return this; }
			public void Select () { parent.Select (this); }
		}
	}
}

namespace Google.Android.Material.TextField
{
	using View = global::Android.Views.View;
	using global::Android.Content;
	using global::Android.Graphics;
	using global::Android.Graphics.Drawables;
	using global::Android.Runtime;
	using global::Android.Util;
	using global::Android.Views;
	using global::Android.Widget;

	public class TextInputLayout : LinearLayout
	{
		public TextInputLayout (Context context) : base (context) { Orientation = Orientation.Vertical; }
		public TextInputLayout (Context context, IAttributeSet attrs) : base (context, attrs) { Orientation = Orientation.Vertical; }
		public TextInputLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Orientation = Orientation.Vertical; }
		protected TextInputLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public EditText EditText { get { for (int i = 0; i < ChildCount; i++) if (GetChildAt (i) is EditText e) return e; return null; } }
		/// <summary>
		/// Error and Hint are only stored here, whereas Material's TextInputLayout shows them
		/// around the field.
		/// </summary>
		public string Error { get; set; }
		public string Hint { get; set; }
		public bool HintAnimationEnabled { get; set; } = true;
		public Typeface Typeface { get; set; }
		public global::Android.Content.Res.ColorStateList DefaultHintTextColor { get; set; }
		public global::Android.Content.Res.ColorStateList HintTextColor { get; set; }
	}

	public class TextInputEditText : global::Android.Support.V7.Widget.AppCompatEditText
	{
		public TextInputEditText (Context context) : base (context) { }
		public TextInputEditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextInputEditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
