// Stands in for the rest of Android.Views: menus, window, window manager and display, key and
// motion events, gravity and soft-input flags, ContextThemeWrapper, InputMethodManager.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
	[Flags] public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, Center = 17, CenterHorizontal = 1, CenterVertical = 16, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112, Fill = 119, ClipHorizontal = 8, ClipVertical = 128 }
	[Flags] public enum SoftInput { StateUnspecified = 0, StateUnchanged = 1, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, StateAlwaysVisible = 5, AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }
	public enum WindowFeatures { NoTitle = 1, ActionBar = 8, ActionBarOverlay = 9, ContentTransitions = 12 }
	[Flags] public enum WindowManagerFlags { Fullscreen = 1024, LayoutNoLimits = 512, TranslucentStatus = 67108864, TranslucentNavigation = 134217728, DrawsSystemBarBackgrounds = int.MinValue, KeepScreenOn = 128, Secure = 8192, NotTouchable = 16, DimBehind = 2, LayoutInScreen = 256, ForceNotFullscreen = 2048 }
	public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }
	public enum MenuCategory { Container = 65536, System = 131072, Secondary = 196608, Alternative = 262144 }
	[Flags] public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }

	public enum Keycode { Unknown = 0, Back = 4, Del = 67, Enter = 66, Menu = 82, Num0 = 7, Num1 = 8, Num2 = 9, Num3 = 10, Num4 = 11, Num5 = 12, Num6 = 13, Num7 = 14, Num8 = 15, Num9 = 16, Search = 84, Tab = 61, DpadCenter = 23 }
	public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, PointerDown = 5, PointerUp = 6, Mask = 255 }

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
		/// <summary>
		/// RepeatCount is always 0 and IsCanceled always false here, whereas Android reports the
		/// event's actual repeat count and cancel flag.
		/// </summary>
		public int RepeatCount => 0;
		public bool IsCanceled => false;
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (MotionEventActions action, float x, float y) { Action = action; ActionMasked = action; X = x; Y = y; RawX = x; RawY = y; }
		public MotionEventActions Action { get; }
		public MotionEventActions ActionMasked { get; }
		public float X { get; private set; }
		public float Y { get; private set; }
		public float RawX { get; }
		public float RawY { get; }
		public float GetX () { return X; }
		public float GetY () { return Y; }
		public void SetLocation (float x, float y) { X = x; Y = y; }
		public int PointerCount => 1;
		/// <summary>
		/// Obtain ignores downTime, eventTime and metaState, Recycle does nothing, and every event
		/// has exactly one pointer.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) { return new MotionEvent (action, x, y); }
		public void Recycle () { }
	}

	public interface IMenu : IJavaObject
	{
		IMenuItem Add (string title);
		IMenuItem Add (int groupId, int itemId, int order, string title);
		IMenuItem Add (int groupId, int itemId, int order, Java.Lang.ICharSequence title);
		IMenuItem FindItem (int id);
		IMenuItem GetItem (int index);
		int Size ();
		void Clear ();
		void RemoveItem (int id);
		bool HasVisibleItems { get; }
		void SetGroupVisible (int group, bool visible);
	}

	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		int GroupId { get; }
		Java.Lang.ICharSequence TitleFormatted { get; }
		IMenuItem SetTitle (string title);
		IMenuItem SetTitle (int title);
		IMenuItem SetIcon (Drawable icon);
		IMenuItem SetIcon (int iconRes);
		IMenuItem SetVisible (bool visible);
		IMenuItem SetEnabled (bool enabled);
		IMenuItem SetChecked (bool isChecked);
		IMenuItem SetShowAsActionFlags (ShowAsAction actionEnum);
		IMenuItem SetActionView (View view);
		IMenuItem SetActionView (int resId);
		void SetShowAsAction (ShowAsAction actionEnum);
		bool IsVisible { get; }
		bool IsEnabled { get; }
		bool IsChecked { get; }
		Drawable Icon { get; }
		View ActionView { get; }
	}

	/// A menu whose items are shown in the screen print and can be clicked by title.
	public class Menu : Java.Lang.Object, IMenu
	{
		readonly Context context;
		internal readonly List<MenuItem> Items = new List<MenuItem> ();
		public Menu (Context context) { this.context = context; }
		public IMenuItem Add (string title) { return Add (0, 0, 0, title); }
		/// <summary>
		/// The order argument is ignored, so items stay in insertion order, while Android sorts
		/// them by order.
		/// </summary>
		public IMenuItem Add (int groupId, int itemId, int order, string title) { var item = new MenuItem (context, groupId, itemId, title); Items.Add (item); return item; }
		public IMenuItem Add (int groupId, int itemId, int order, Java.Lang.ICharSequence title) { return Add (groupId, itemId, order, title?.ToString ()); }
		public IMenuItem FindItem (int id) { return Items.FirstOrDefault (i => i.ItemId == id); }
		public IMenuItem GetItem (int index) { return Items [index]; }
		public int Size () { return Items.Count; }
		public void Clear () { Items.Clear (); }
		public void RemoveItem (int id) { Items.RemoveAll (i => i.ItemId == id); }
		public bool HasVisibleItems => Items.Any (i => i.IsVisible);
		public void SetGroupVisible (int group, bool visible) { foreach (var i in Items.Where (i => i.GroupId == group)) i.SetVisible (visible); }
	}

	public class MenuItem : Java.Lang.Object, IMenuItem
	{
		readonly Context context;
		string title;
		internal MenuItem (Context context, int groupId, int itemId, string title) { this.context = context; GroupId = groupId; ItemId = itemId; this.title = title; }
		public int ItemId { get; }
		public int GroupId { get; }
		public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.String (title ?? "");
		public IMenuItem SetTitle (string value) { title = value; return this; }
		public IMenuItem SetTitle (int value) { title = context.GetString (value); return this; }
		public IMenuItem SetIcon (Drawable value) { Icon = value; return this; }
		/// <summary>
		/// A resource-id icon is ignored and Icon keeps its old value; the show-as-action setters
		/// below also store nothing.
		/// </summary>
		public IMenuItem SetIcon (int value) { return this; }
		public IMenuItem SetVisible (bool value) { IsVisible = value; return this; }
		public IMenuItem SetEnabled (bool value) { IsEnabled = value; return this; }
		public IMenuItem SetChecked (bool value) { IsChecked = value; return this; }
		public IMenuItem SetShowAsActionFlags (ShowAsAction value) { return this; }
		public IMenuItem SetActionView (View view) { ActionView = view; return this; }
		public IMenuItem SetActionView (int resId) { ActionView = LayoutInflater.From (context).Inflate (resId, null); return this; }
		public void SetShowAsAction (ShowAsAction value) { }
		public bool IsVisible { get; private set; } = true;
		public bool IsEnabled { get; private set; } = true;
		public bool IsChecked { get; private set; }
		public Drawable Icon { get; private set; }
		public View ActionView { get; private set; }
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;
		public MenuInflater (Context context) { this.context = context; }
		/// Reads Resources/menu/<name>.xml when there is one; items get their Resource.Id values.
		public void Inflate (int menuRes, IMenu menu)
		{
			var name = Host.Device.ResourceName ("Menu", menuRes);
			var path = name == null || Host.Device.ResourceFolder == null ? null : System.IO.Path.Combine (Host.Device.ResourceFolder, "menu", name + ".xml");
			if (path == null || !System.IO.File.Exists (path))
				return;
			System.Xml.Linq.XNamespace ns = "http://schemas.android.com/apk/res/android";
			// Only id and title are read, and every item gets group 0; a title that refers to a
			// string resource is kept as literal text, where Android would resolve it.
			foreach (var item in System.Xml.Linq.XDocument.Load (path).Descendants ("item")) {
				var id = (string) item.Attribute (ns + "id") ?? "";
				var title = (string) item.Attribute (ns + "title") ?? "";
				menu.Add (0, Host.Device.ResourceId ("Id", id.Substring (id.LastIndexOf ('/') + 1)), 0, title);
			}
		}
	}

	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper (Context @base) : base (@base) { }
		/// <summary>
		/// The theme resource is ignored.
		/// </summary>
		public ContextThemeWrapper (Context @base, int themeResId) : base (@base) { }
		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Window : Java.Lang.Object
	{
		readonly Context context;
		public Window (Context context) { this.context = context; }
		/// <summary>
		/// For a context that is not an Activity, each read builds a new empty View, rather than
		/// returning one lasting decor view as Android does.
		/// </summary>
		public View DecorView => (context as Android.App.Activity)?.ContentView ?? new View (context);
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();
		public int StatusBarColor { get; set; }
		public int NavigationBarColor { get; set; }
		public void AddFlags (WindowManagerFlags flags) { Attributes.Flags |= flags; }
		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) { Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask); }
		public void SetGravity (GravityFlags gravity) { }
		public void SetBackgroundDrawable (Drawable drawable) { }
		public View FindViewById (int id) { return DecorView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return DecorView.FindViewById (id) as T; }
		public Android.Transitions.Transition SharedElementEnterTransition { get; set; }
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent) { }
		public WindowManagerFlags Flags;
		public GravityFlags Gravity;
		public float Alpha = 1;
		public int WindowAnimations;
		public float ScreenBrightness = -1;
	}

	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	public class WindowManager : Java.Lang.Object, IWindowManager
	{
		internal static readonly WindowManager Instance = new WindowManager ();
		public Display DefaultDisplay { get; } = new Display ();
	}

	public class Display : Java.Lang.Object
	{
		/// <summary>
		/// The display is fixed at 1080 by 1920 in Rotation0, whatever the device.
		/// </summary>
		public int Width => 1080;
		public int Height => 1920;
		public void GetMetrics (Android.Util.DisplayMetrics metrics) { metrics.SetTo (Android.Util.DisplayMetrics.Device); }
		public void GetRealMetrics (Android.Util.DisplayMetrics metrics) { GetMetrics (metrics); }
		public void GetSize (Point size) { size.X = Width; size.Y = Height; }
		public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
	}

	public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

	public class ViewAnimationUtils
	{
		/// <summary>
		/// Returns a fresh ValueAnimator that is not tied to the view, centre or radii.
		/// </summary>
		public static Android.Animation.Animator CreateCircularReveal (View view, int centerX, int centerY, float startRadius, float endRadius) { return new Android.Animation.ValueAnimator (); }
	}
}

namespace Android.Views.InputMethods
{
	public enum ImeAction { ImeNull = 0, Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }
	[Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	public class InputMethodManager : Java.Lang.Object
	{
		internal static readonly InputMethodManager Instance = new InputMethodManager ();
		/// <summary>
		/// IsActive is always false, and ShowSoftInput and HideSoftInputFromWindow return true
		/// without showing or hiding any keyboard.
		/// </summary>
		public bool IsActive => false;
		public bool ShowSoftInput (View view, ShowFlags flags) { return true; }
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return true; }
	}

}
