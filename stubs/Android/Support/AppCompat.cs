// Stands in for AndroidX.AppCompat.App (AppCompatActivity, ActionBar, AlertDialog), the AndroidX.Core
// compat helpers (ContextCompat, ActivityCompat, ViewCompat, DrawableCompat, ColorUtils,
// ResourcesCompat, FileProvider) and AndroidX.ViewPager's ViewPager and PagerAdapter. The
// Android.Support names derive from these (Support/SupportNames.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.App
{
	using View = Android.Views.View;
	/// Derives from the support FragmentActivity (itself an AndroidX FragmentActivity), so that an
	/// AppCompat activity of either name is a FragmentActivity of both names.
	public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
		ActionBar actionBar;
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// SupportActionBar stays null until SetSupportActionBar is called in this stub, whereas
		/// AppCompat also returns a bar supplied by the window's theme.
		/// </summary>
		public ActionBar SupportActionBar => actionBar;
		public void SetSupportActionBar (Android.Support.V7.Widget.Toolbar toolbar) { actionBar = new ActionBar (this, toolbar); }
		public AppCompatDelegate Delegate { get; } = new AppCompatDelegate ();
	}

	public class AppCompatDelegate : Java.Lang.Object
	{
	}

	public class ActionBar : Java.Lang.Object
	{
		readonly Context context;
		readonly Android.Support.V7.Widget.Toolbar toolbar;
		internal ActionBar (Context context, Android.Support.V7.Widget.Toolbar toolbar) { this.context = context; this.toolbar = toolbar; }
		public string Title { get => toolbar?.Title; set { if (toolbar != null) toolbar.Title = value; } }
		/// <summary>
		/// Subtitle is only stored here and never reaches the toolbar, unlike AppCompat, where it
		/// sets the toolbar's subtitle.
		/// </summary>
		public string Subtitle { get; set; }
		public View CustomView { get; private set; }
		public bool IsShowing { get; private set; } = true;
		public float Elevation { get; set; }
		/// <summary>
		/// Height is always 0 in this stub, whereas AppCompat returns the bar's current height.
		/// </summary>
		public int Height => 0;
		public void SetTitle (int resId) { Title = context.GetString (resId); }
		/// <summary>
		/// The up-arrow, icon and background setters do nothing in this stub, while in AppCompat
		/// they change what the bar shows.
		/// </summary>
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { }
		public void SetHomeAsUpIndicator (Drawable indicator) { }
		public void SetHomeAsUpIndicator (int resId) { }
		public void SetBackgroundDrawable (Drawable d) { }
		public void SetCustomView (View view) { CustomView = view; }
		public void SetCustomView (int resId) { CustomView = LayoutInflater.From (context).Inflate (resId, null); }
		public void SetCustomView (View view, LayoutParams layoutParams) { CustomView = view; }
		public void SetIcon (int resId) { }
		public void Show () { IsShowing = true; }
		public void Hide () { IsShowing = false; }

		public class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, int gravity) : base (width, height) { }
		}
	}

	/// An alert dialog: title, message, optional view or items, up to three buttons.
	public class AlertDialog : Android.App.Dialog
	{
		readonly Dictionary<int, (string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)> buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)> ();
		readonly Dictionary<int, Button> buttonViews = new Dictionary<int, Button> ();
		string message;
		LinearLayout body;

		protected internal AlertDialog (Context context) : base (context) { }
		protected internal AlertDialog (Context context, int themeResId) : base (context, themeResId) { }

		public string Message => message;
		public void SetMessage (string value) { message = value; Build (); }
		public void SetMessage (Java.Lang.ICharSequence value) { SetMessage (value?.ToString ()); }
		public void SetView (View view) { customView = view; Build (); }
		View customView;
		internal string [] Items;
		internal EventHandler<DialogClickEventArgs> ItemHandler;
		internal IDialogInterfaceOnClickListener ItemListener;

		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler) { buttons [whichButton] = (text, handler, null); Build (); }
		public void SetButton (int whichButton, string text, IDialogInterfaceOnClickListener listener) { buttons [whichButton] = (text, null, listener); Build (); }
		public Button GetButton (int whichButton) { return buttonViews.TryGetValue (whichButton, out var b) ? b : null; }

		internal void SetButtonInternal (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)
		{
			buttons [(int) which] = (text, handler, listener);
		}

		/// Lays the dialog out as views so that the device's screen print shows it and click works.
		internal void Build ()
		{
			body = new LinearLayout (Context) { Orientation = Orientation.Vertical };
			if (Title != null)
				body.AddView (new TextView (Context) { Text = Title });
			if (message != null)
				body.AddView (new TextView (Context) { Text = message });
			if (customView != null)
				body.AddView (customView);
			if (Items != null)
				for (int i = 0; i < Items.Length; i++) {
					int which = i;
					var item = new TextView (Context) { Text = Items [i] };
					item.Click += (s, e) => {
						ItemListener?.OnClick (this, which);
						ItemHandler?.Invoke (this, new DialogClickEventArgs (which));
						Dismiss ();
					};
					body.AddView (item);
				}
			buttonViews.Clear ();
			foreach (var pair in buttons.OrderBy (p => p.Key)) {
				int which = pair.Key;
				var (text, handler, listener) = pair.Value;
				var button = new Button (Context) { Text = text };
				button.SetOnClickListener (new ButtonListener (() => {
					listener?.OnClick (this, which);
					handler?.Invoke (this, new DialogClickEventArgs (which));
					Dismiss ();
				}));
				buttonViews [which] = button;
				body.AddView (button);
			}
			base.SetContentView (body);
		}

		class ButtonListener : Java.Lang.Object, View.IOnClickListener
		{
			readonly Action action;
			public ButtonListener (Action action) { this.action = action; }
			public void OnClick (View v) { action (); }
		}

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly int theme;
			string title, message;
			View view;
			bool cancelable = true;
			string [] items;
			EventHandler<DialogClickEventArgs> itemHandler;
			IDialogInterfaceOnClickListener itemListener;
			IDialogInterfaceOnDismissListener dismissListener;
			IDialogInterfaceOnCancelListener cancelListener;
			readonly List<(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)> buttons = new List<(DialogButtonType, string, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)> ();

			public Builder (Context context) { this.context = context; }
			public Builder (Context context, int themeResId) { this.context = context; theme = themeResId; }
			public Context Context => context;

			public Builder SetTitle (string value) { title = value; return this; }
			public Builder SetTitle (int resId) { title = context.GetString (resId); return this; }
			public Builder SetTitle (Java.Lang.ICharSequence value) { title = value?.ToString (); return this; }
			public Builder SetMessage (string value) { message = value; return this; }
			public Builder SetMessage (int resId) { message = context.GetString (resId); return this; }
			public Builder SetMessage (Java.Lang.ICharSequence value) { message = value?.ToString (); return this; }
			public Builder SetView (View value) { view = value; return this; }
			public Builder SetView (int layoutResId) { view = LayoutInflater.From (context).Inflate (layoutResId, null); return this; }
			/// <summary>
			/// This builder ignores SetIcon and SetOnKeyListener, whereas AppCompat's builder shows
			/// the icon beside the title and delivers key events to the listener.
			/// </summary>
			public Builder SetIcon (int resId) { return this; }
			public Builder SetIcon (Drawable icon) { return this; }
			public Builder SetCancelable (bool value) { cancelable = value; return this; }
			public Builder SetOnDismissListener (IDialogInterfaceOnDismissListener l) { dismissListener = l; return this; }
			public Builder SetOnCancelListener (IDialogInterfaceOnCancelListener l) { cancelListener = l; return this; }
			public Builder SetOnKeyListener (IDialogInterfaceOnKeyListener l) { return this; }
			public Builder SetItems (string [] value, EventHandler<DialogClickEventArgs> handler) { items = value; itemHandler = handler; return this; }
			public Builder SetItems (string [] value, IDialogInterfaceOnClickListener listener) { items = value; itemListener = listener; return this; }
			public Builder SetItems (Java.Lang.ICharSequence [] value, IDialogInterfaceOnClickListener listener) { items = value.Select (v => v?.ToString ()).ToArray (); itemListener = listener; return this; }

			Builder Button (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener) { buttons.Add ((which, text, handler, listener)); return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return Button (DialogButtonType.Positive, text, handler, null); }
			public Builder SetPositiveButton (int resId, EventHandler<DialogClickEventArgs> handler) { return Button (DialogButtonType.Positive, context.GetString (resId), handler, null); }
			public Builder SetPositiveButton (string text, IDialogInterfaceOnClickListener listener) { return Button (DialogButtonType.Positive, text, null, listener); }
			public Builder SetPositiveButton (int resId, IDialogInterfaceOnClickListener listener) { return Button (DialogButtonType.Positive, context.GetString (resId), null, listener); }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { return Button (DialogButtonType.Negative, text, handler, null); }
			public Builder SetNegativeButton (int resId, EventHandler<DialogClickEventArgs> handler) { return Button (DialogButtonType.Negative, context.GetString (resId), handler, null); }
			public Builder SetNegativeButton (string text, IDialogInterfaceOnClickListener listener) { return Button (DialogButtonType.Negative, text, null, listener); }
			public Builder SetNegativeButton (int resId, IDialogInterfaceOnClickListener listener) { return Button (DialogButtonType.Negative, context.GetString (resId), null, listener); }
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { return Button (DialogButtonType.Neutral, text, handler, null); }
			public Builder SetNeutralButton (int resId, EventHandler<DialogClickEventArgs> handler) { return Button (DialogButtonType.Neutral, context.GetString (resId), handler, null); }
			public Builder SetNeutralButton (string text, IDialogInterfaceOnClickListener listener) { return Button (DialogButtonType.Neutral, text, null, listener); }

			public AlertDialog Create ()
			{
				var dialog = new AlertDialog (context, theme);
				if (title != null)
					dialog.SetTitle (title);
				dialog.message = message;
				dialog.customView = view;
				dialog.Items = items;
				dialog.ItemHandler = itemHandler;
				dialog.ItemListener = itemListener;
				foreach (var b in buttons)
					dialog.SetButtonInternal (b.which, b.text, b.handler, b.listener);
				dialog.SetCancelable (cancelable);
				if (dismissListener != null)
					dialog.SetOnDismissListener (dismissListener);
				if (cancelListener != null)
					dialog.SetOnCancelListener (cancelListener);
				dialog.Build ();
				return dialog;
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}
}

namespace AndroidX.Core.Content
{
	using View = Android.Views.View;
	public class ContextCompat : Java.Lang.Object
	{
		public static Color GetColor (Context context, int id) { return context.Resources.GetColor (id); }
		public static Drawable GetDrawable (Context context, int id) { return context.Resources.GetDrawable (id); }
		public static Android.Content.Res.ColorStateList GetColorStateList (Context context, int id) { return context.Resources.GetColorStateList (id); }
		public static Android.Content.PM.Permission CheckSelfPermission (Context context, string permission) { return context.CheckSelfPermission (permission); }
		/// <summary>
		/// The options bundle is dropped here, while AndroidX passes it on when it starts the
		/// activity.
		/// </summary>
		public static void StartActivity (Context context, Intent intent, Bundle options) { context.StartActivity (intent); }
	}

	public class FileProvider : Java.Lang.Object
	{
		/// <summary>
		/// Builds the URI from the authority and the file's name alone, whereas the real
		/// FileProvider maps the file's path through the roots configured for the provider, so its
		/// URI carries a root name and the relative path.
		/// </summary>
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file) { return Android.Net.Uri.Parse ("content://" + authority + "/" + file.Name); }
	}

}

namespace AndroidX.Core.Content.Res
{
	using View = Android.Views.View;
	public class ResourcesCompat : Java.Lang.Object
	{
		/// <summary>
		/// Every id gives Typeface.Default in this stub, whereas AndroidX loads the font resource.
		/// </summary>
		public static Typeface GetFont (Context context, int id) { return Typeface.Default; }
		/// <summary>
		/// The theme argument is ignored here, while AndroidX resolves the drawable against it.
		/// </summary>
		public static Drawable GetDrawable (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) { return res.GetDrawable (id); }
		public static int GetColor (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) { return res.GetColor (id); }
	}
}

namespace AndroidX.Core.App
{
	using View = Android.Views.View;
	public class ActivityCompat : AndroidX.Core.Content.ContextCompat
	{
		public static void RequestPermissions (Android.App.Activity activity, string [] permissions, int requestCode) { activity.RequestPermissions (permissions, requestCode); }
		/// <summary>
		/// Always false here, whereas AndroidX asks the activity whether a rationale should be
		/// shown.
		/// </summary>
		public static bool ShouldShowRequestPermissionRationale (Android.App.Activity activity, string permission) { return false; }
		public static void FinishAffinity (Android.App.Activity activity) { activity.FinishAffinity (); }
		public static void StartActivityForResult (Android.App.Activity activity, Intent intent, int requestCode, Bundle options) { activity.StartActivityForResult (intent, requestCode); }
	}

}

namespace AndroidX.Core.Graphics
{
	using View = Android.Views.View;
	public class ColorUtils : Java.Lang.Object
	{
		public static double CalculateLuminance (int color)
		{
			double Channel (int c) { double v = c / 255.0; return v <= 0.03928 ? v / 12.92 : Math.Pow ((v + 0.055) / 1.055, 2.4); }
			return 0.2126 * Channel ((color >> 16) & 255) + 0.7152 * Channel ((color >> 8) & 255) + 0.0722 * Channel (color & 255);
		}
		public static int BlendARGB (int color1, int color2, float ratio)
		{
			int Mix (int shift) { int a = (color1 >> shift) & 255, b = (color2 >> shift) & 255; return (int) (a + (b - a) * ratio) << shift; }
			return Mix (24) | Mix (16) | Mix (8) | Mix (0);
		}
		public static void RGBToHSL (int r, int g, int b, float [] outHsl)
		{
			float rf = r / 255f, gf = g / 255f, bf = b / 255f;
			float max = Math.Max (rf, Math.Max (gf, bf)), min = Math.Min (rf, Math.Min (gf, bf)), d = max - min;
			float l = (max + min) / 2, h = 0, s = 0;
			if (d != 0) {
				s = d / (1 - Math.Abs (2 * l - 1));
				h = max == rf ? ((gf - bf) / d) % 6 : max == gf ? (bf - rf) / d + 2 : (rf - gf) / d + 4;
				h *= 60;
				if (h < 0)
					h += 360;
			}
			outHsl [0] = h; outHsl [1] = s; outHsl [2] = l;
		}

		public static int HSLToColor (float [] hsl)
		{
			float h = hsl [0], s = hsl [1], l = hsl [2];
			float c = (1 - Math.Abs (2 * l - 1)) * s, x = c * (1 - Math.Abs ((h / 60) % 2 - 1)), m = l - c / 2;
			float r = 0, g = 0, b = 0;
			if (h < 60) { r = c; g = x; } else if (h < 120) { r = x; g = c; } else if (h < 180) { g = c; b = x; } else if (h < 240) { g = x; b = c; } else if (h < 300) { r = x; b = c; } else { r = c; b = x; }
			// Components are not clamped to 0..255 here, unlike AndroidX, which constrains each
			// one before it builds the color.
			return new Color ((int) Math.Round ((r + m) * 255), (int) Math.Round ((g + m) * 255), (int) Math.Round ((b + m) * 255));
		}

		/// <summary>
		/// This stub accepts a translucent background, whereas AndroidX throws an
		/// IllegalArgumentException for one and first composites a translucent foreground over the
		/// background.
		/// </summary>
		public static double CalculateContrast (int foreground, int background)
		{
			double l1 = CalculateLuminance (foreground) + 0.05, l2 = CalculateLuminance (background) + 0.05;
			return Math.Max (l1, l2) / Math.Min (l1, l2);
		}
	}
}

namespace AndroidX.Core.Graphics.Drawable
{
	using View = Android.Views.View;
	public class DrawableCompat : Java.Lang.Object
	{
		public static Android.Graphics.Drawables.Drawable Wrap (Android.Graphics.Drawables.Drawable drawable) { return drawable; }
		public static void SetTint (Android.Graphics.Drawables.Drawable drawable, int tint) { drawable?.SetTint (tint); }
		public static void SetTintList (Android.Graphics.Drawables.Drawable drawable, Android.Content.Res.ColorStateList tint) { drawable?.SetTintList (tint); }
	}
}

namespace AndroidX.Core.View
{
	using View = Android.Views.View;
	public class ViewCompat : Java.Lang.Object
	{
		public static void SetElevation (Android.Views.View view, float elevation) { view.Elevation = elevation; }
		public static void SetBackground (Android.Views.View view, Drawable background) { view.Background = background; }
		public static bool IsAttachedToWindow (Android.Views.View view) { return view.IsAttachedToWindow; }
		/// <summary>
		/// Always true here, whereas AndroidX reports whether the view has been through layout.
		/// </summary>
		public static bool IsLaidOut (Android.Views.View view) { return true; }
		/// <summary>
		/// Does nothing here, whereas AndroidX switches nested scrolling on or off for the view.
		/// </summary>
		public static void SetNestedScrollingEnabled (Android.Views.View view, bool enabled) { }
		/// <summary>
		/// Posts to the view's queue at once, not to the next animation frame as AndroidX does.
		/// </summary>
		public static void PostOnAnimation (Android.Views.View view, Action action) { view.Post (action); }
		public static void PostOnAnimation (Android.Views.View view, Java.Lang.IRunnable action) { view.Post (action); }
		public static int GenerateViewId () { return Android.Views.View.GenerateViewId (); }
		public static void SetLayerType (Android.Views.View view, LayerType layerType, Paint paint) { view.SetLayerType (layerType, paint); }
		public static bool CanScrollVertically (Android.Views.View view, int direction) { return view.CanScrollVertically (direction); }
		public static void SetY (Android.Views.View view, float y) { view.SetY (y); }
		public static void SetAlpha (Android.Views.View view, float alpha) { view.Alpha = alpha; }
	}

}

namespace AndroidX.ViewPager.Widget
{
	using View = Android.Views.View;

	public abstract class PagerAdapter : Java.Lang.Object
	{
		protected PagerAdapter () { }
		protected PagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		internal event EventHandler Changed;
		public const int PositionUnchanged = -1;
		public abstract int Count { get; }
		public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object);
		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) { throw new NotSupportedException ("InstantiateItem"); }
		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) { }
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position) { return null; }
		public virtual void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object) { }
		public virtual void StartUpdate (ViewGroup container) { }
		public virtual void FinishUpdate (ViewGroup container) { }
		public void NotifyDataSetChanged () { Changed?.Invoke (this, EventArgs.Empty); }
	}

	/// A pager that binds every item of its adapter (all pages are children; the current one shows).
	public class ViewPager : ViewGroup
	{
		public interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position) { Position = position; }
			public int Position { get; }
		}

		public class PageScrolledEventArgs : EventArgs
		{
			public PageScrolledEventArgs (int position, float positionOffset, int positionOffsetPixels) { Position = position; PositionOffset = positionOffset; PositionOffsetPixels = positionOffsetPixels; }
			public int Position { get; }
			public float PositionOffset { get; }
			public int PositionOffsetPixels { get; }
		}

		public class PageScrollStateChangedEventArgs : EventArgs
		{
			public PageScrollStateChangedEventArgs (int state) { State = state; }
			public int State { get; }
		}

		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();
		readonly List<Java.Lang.Object> items = new List<Java.Lang.Object> ();
		PagerAdapter adapter;
		int current;

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public PagerAdapter Adapter
		{
			get => adapter;
			set {
				if (adapter != null)
					adapter.Changed -= OnAdapterChanged;
				Unbind ();
				adapter = value;
				current = 0;
				if (adapter != null) {
					adapter.Changed += OnAdapterChanged;
					Bind ();
				}
			}
		}

		public int CurrentItem { get => current; set => SetCurrentItem (value, true); }

		/// <summary>
		/// smoothScroll is ignored and no scroll callbacks fire, whereas AndroidX animates when
		/// asked and also reports OnPageScrolled and scroll-state changes.
		/// </summary>
		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0)
				return;
			item = Math.Max (0, Math.Min (item, adapter.Count - 1));
			bool changed = item != current;
			current = item;
			ShowCurrent ();
			if (!changed)
				return;
			foreach (var l in listeners.ToArray ())
				l.OnPageSelected (item);
			PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
		}

		void OnAdapterChanged (object sender, EventArgs e) { Unbind (); Bind (); }

		/// <summary>
		/// Every page is instantiated at bind time, unlike AndroidX's ViewPager, which keeps only
		/// the pages within its offscreen limit (one on each side by default).
		/// </summary>
		void Bind ()
		{
			adapter.StartUpdate (this);
			for (int i = 0; i < adapter.Count; i++)
				items.Add (adapter.InstantiateItem (this, i));
			adapter.FinishUpdate (this);
			if (current >= adapter.Count)
				current = Math.Max (0, adapter.Count - 1);
			ShowCurrent ();
		}

		void Unbind ()
		{
			if (adapter == null)
				return;
			for (int i = 0; i < items.Count; i++)
				adapter.DestroyItem (this, i, items [i]);
			items.Clear ();
			RemoveAllViews ();
		}

		void ShowCurrent ()
		{
			for (int i = 0; i < ChildCount; i++) {
				var child = GetChildAt (i);
				bool isCurrent = current < items.Count && adapter.IsViewFromObject (child, items [current]);
				child.Visibility = isCurrent ? ViewStates.Visible : ViewStates.Gone;
			}
			if (current < items.Count)
				adapter.SetPrimaryItem (this, current, items [current]);
		}
	}
}

