// Stands in for Android.Views.View and ViewGroup: a view keeps its id, visibility, children, tag,
// enabled state, layout parameters and click/touch/focus handlers; PerformClick runs them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public class View : Java.Lang.Object
	{
		public interface IOnClickListener : IJavaObject { void OnClick (View v); }
		public interface IOnLongClickListener : IJavaObject { bool OnLongClick (View v); }
		public interface IOnTouchListener : IJavaObject { bool OnTouch (View v, MotionEvent e); }
		public interface IOnFocusChangeListener : IJavaObject { void OnFocusChange (View v, bool hasFocus); }
		public interface IOnKeyListener : IJavaObject { bool OnKey (View v, Keycode keyCode, KeyEvent e); }
		public interface IOnScrollChangeListener : IJavaObject { void OnScrollChange (View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY); }

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}

		public class ScrollChangeEventArgs : EventArgs
		{
			public ScrollChangeEventArgs (int scrollX, int scrollY, int oldScrollX, int oldScrollY) { ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY; }
			public int ScrollX { get; }
			public int ScrollY { get; }
			public int OldScrollX { get; }
			public int OldScrollY { get; }
		}

		public const int NoId = -1;

		readonly Context context;
		IOnClickListener clickListener;
		readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object> ();

		public View (Context context) { this.context = context; }
		public View (Context context, IAttributeSet attrs) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context => context;
		public Android.OS.IBinder WindowToken { get; } = new Android.OS.Binder ();
		public virtual int Id { get; set; } = NoId;
		public virtual ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public virtual bool Clickable { get; set; }
		public bool Focusable { get; set; }
		/// <summary>
		/// Unlike Android, a Visible view with no parent counts as shown here, because the parent
		/// walk ends with true instead of false when no parent is found.
		/// </summary>
		public bool IsShown => Visibility == ViewStates.Visible && (Parent as View)?.IsShown != false;
		/// <summary>
		/// Any parent counts as attached here, even a group that is not in a window, unlike
		/// Android.
		/// </summary>
		public bool IsAttachedToWindow => Parent != null;
		/// <summary>
		/// Always true here, even before Layout is called.
		/// </summary>
		public bool IsLaidOut => true;
		public bool HasFocus { get; private set; }
		public Java.Lang.Object Tag { get; set; }
		public IViewParent Parent { get; internal set; }
		public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
		public float Alpha { get; set; } = 1;
		public float ScaleX { get; set; } = 1;
		public float ScaleY { get; set; } = 1;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public float TranslationZ { get; set; }
		public float Rotation { get; set; }
		public float Elevation { get; set; }
		public float GetX () { return Left + TranslationX; }
		public float GetY () { return Top + TranslationY; }
		public void SetX (float x) { TranslationX = x - Left; }
		public void SetY (float y) { TranslationY = y - Top; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public int ScrollX { get; set; }
		public int ScrollY { get; set; }
		public int MinimumHeight { get; set; }
		public int MinimumWidth { get; set; }
		public Drawable Background { get; set; }
		public Drawable Foreground { get; set; }
		public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
		public Android.Content.Res.Resources Resources => context?.Resources;
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();
		public string ContentDescription { get; set; }
		public Android.OS.Handler Handler => new Android.OS.Handler ();
		public LayerType LayerType { get; private set; }
		public Animations.Animation Animation { get; private set; }

		EventHandler click;
		/// As in Xamarin, a Click handler and a click listener share one slot: adding a handler
		/// replaces a listener set before, and setting a listener drops the handlers.
		public event EventHandler Click { add { clickListener = null; click += value; Clickable = true; } remove { click -= value; } }
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler ViewAttachedToWindow;

		public void SetOnClickListener (IOnClickListener l) { clickListener = l; click = null; Clickable = true; }
		/// <summary>
		/// Key and scroll-change listeners are dropped and never called in this stub.
		/// </summary>
		public void SetOnKeyListener (IOnKeyListener l) { }
		public void SetOnScrollChangeListener (IOnScrollChangeListener l) { }

		public bool HasOnClickListeners => clickListener != null || click != null;

		/// Runs the click handlers, as a tap on the view does.
		public virtual bool PerformClick ()
		{
			if (!Enabled)
				return false;
			OnPerformClick ();
			bool handled = false;
			if (clickListener != null) {
				clickListener.OnClick (this);
				handled = true;
			}
			if (click != null) {
				click (this, EventArgs.Empty);
				handled = true;
			}
			return handled;
		}

		internal virtual void OnPerformClick () { }

		public bool PerformLongClick ()
		{
			var args = new LongClickEventArgs (true);
			LongClick?.Invoke (this, args);
			// Returns whether any handler is subscribed, ignoring the Handled value the handlers
			// set, unlike Android, which returns whether the long click was consumed.
			return LongClick != null;
		}

		public virtual bool OnTouchEvent (MotionEvent e) { return false; }
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		/// <summary>
		/// Unlike Android, this ignores Focusable, always succeeds, and does not take focus from
		/// the view that had it.
		/// </summary>
		public bool RequestFocus ()
		{
			HasFocus = true;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true));
			return true;
		}

		public virtual void ClearFocus ()
		{
			if (!HasFocus)
				return;
			HasFocus = false;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (false));
		}

		public bool RequestFocusFromTouch () { return RequestFocus (); }
		public virtual View FocusSearch (FocusSearchDirection direction) { return null; }

		public T FindViewById<T> (int id) where T : View { return FindViewTraversal (id) as T; }
		public View FindViewById (int id) { return FindViewTraversal (id); }
		public T FindViewWithTag<T> (Java.Lang.Object tag) where T : View { return FindViewWithTagTraversal (tag) as T; }

		internal virtual View FindViewTraversal (int id) { return id == Id ? this : null; }
		internal virtual View FindViewWithTagTraversal (Java.Lang.Object tag) { return Equals (Tag, tag) ? this : null; }

		public Java.Lang.Object GetTag (int key) { return keyedTags.TryGetValue (key, out var v) ? v : null; }
		public void SetTag (int key, Java.Lang.Object tag) { keyedTags [key] = tag; }

		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public virtual void SetBackgroundColor (Color color) { Background = new ColorDrawable (color); }
		/// <summary>
		/// The resource id is ignored here and the background becomes a transparent color.
		/// </summary>
		public void SetBackgroundResource (int resid) { Background = new ColorDrawable (Color.Transparent); }
		public void SetBackgroundDrawable (Drawable d) { Background = d; }
		public void SetBackground (Drawable d) { Background = d; }
		public void GetWindowVisibleDisplayFrame (Rect outRect) { outRect.Set (0, 0, Android.Util.DisplayMetrics.Device.WidthPixels, Android.Util.DisplayMetrics.Device.HeightPixels); }
		public void SetMinimumHeight (int h) { MinimumHeight = h; }
		public void SetLayerType (LayerType type, Paint paint) { LayerType = type; }
		public void Layout (int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; }
		/// <summary>
		/// No measure or layout pass runs in this stub: Layout only stores the edges and does not
		/// call OnLayout or OnSizeChanged as Android does.
		/// </summary>
		public void RequestLayout () { }
		public virtual void Draw (Canvas canvas) { }
		protected virtual void OnDraw (Canvas canvas) { }
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) { }
		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		protected virtual void OnAttachedToWindow () { ViewAttachedToWindow?.Invoke (this, EventArgs.Empty); }
		protected virtual void OnDetachedFromWindow () { }
		protected virtual void OnFinishInflate () { }
		internal void FinishInflate () { OnFinishInflate (); }
		internal void AttachedToWindow () { OnAttachedToWindow (); }
		protected void SetMeasuredDimension (int w, int h) { }
		public bool Post (Action action) { Host.Device.Post (action); return true; }
		public bool Post (Java.Lang.IRunnable action) { Host.Device.Post (action.Run); return true; }
		public bool PostDelayed (Action action, long delayMillis) { Host.Device.Post (action, delayMillis); return true; }
		public bool PostDelayed (Java.Lang.IRunnable action, long delayMillis) { Host.Device.Post (action.Run, delayMillis); return true; }
		public bool RemoveCallbacks (Action action) { Host.Device.RemoveAll (a => a == action); return true; }
		public void ScrollTo (int x, int y) { ScrollX = x; ScrollY = y; }
		public void ScrollBy (int x, int y) { ScrollX += x; ScrollY += y; }
		/// <summary>
		/// Always false here, whatever the content.
		/// </summary>
		public bool CanScrollVertically (int direction) { return false; }
		public bool CanScrollHorizontally (int direction) { return false; }
		public bool PerformHapticFeedback (FeedbackConstants feedback) { return true; }
		public bool PerformHapticFeedback (FeedbackConstants feedback, FeedbackFlags flags) { return true; }
		public virtual void SetElevation (float e) { Elevation = e; }

		public ViewPropertyAnimator Animate () { return new ViewPropertyAnimator (this); }
		public void StartAnimation (Animations.Animation animation) { Animation = animation; animation?.RunOn (this); }
		public void ClearAnimation () { Animation = null; }

		public static int GenerateViewId () { return ++lastGenerated; }
		static int lastGenerated = 0x00FF0000;

		public static View Inflate (Context context, int resource, ViewGroup root)
		{
			return LayoutInflater.From (context).Inflate (resource, root);
		}

	}

	public enum LayerType { None = 0, Software = 1, Hardware = 2 }
	public enum FeedbackConstants { LongPress = 0, VirtualKey = 1, KeyboardTap = 3, ContextClick = 6 }
	[Flags] public enum FeedbackFlags { IgnoreViewSetting = 1, IgnoreGlobalSetting = 2 }

	public interface IViewParent : IJavaObject
	{
		IViewParent Parent { get; }
		void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
	}

	public interface IViewManager : IJavaObject
	{
		void AddView (View view, ViewGroup.LayoutParams @params);
		void RemoveView (View view);
	}

	public class ViewGroup : View, IViewParent, IViewManager
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount => children.Count;
		public View GetChildAt (int index) { return index >= 0 && index < children.Count ? children [index] : null; }
		public Android.Animation.LayoutTransition LayoutTransition { get; set; }
		public bool ClipChildren { get; set; } = true;
		public bool ClipToPadding { get; set; } = true;
		public DescendantFocusability DescendantFocusability { get; set; }
		public void RequestDisallowInterceptTouchEvent (bool disallowIntercept) { }

		public virtual void AddView (View child) { AddView (child, -1, child.LayoutParameters); }
		public virtual void AddView (View child, int index) { AddView (child, index, child.LayoutParameters); }
		public virtual void AddView (View child, LayoutParams @params) { AddView (child, -1, @params); }
		public virtual void AddView (View child, int width, int height) { AddView (child, -1, new LayoutParams (width, height)); }
		public virtual void AddView (View child, int index, LayoutParams @params)
		{
			// Android throws when the child already has a parent, but this stub moves the child
			// out of its old group instead.
			if (child.Parent is ViewGroup old)
				old.RemoveView (child);
			// As Android does, a child added without layout params gets the group's default ones.
			child.LayoutParameters = @params ?? child.LayoutParameters ?? new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
			child.Parent = this;
			OnViewAdded (child);
			// Attach is signalled on every add, even when this group is not in a window, and
			// RemoveView never calls OnDetachedFromWindow, unlike Android.
			child.AttachedToWindow ();
		}

		public virtual void OnViewAdded (View child) { }
		public virtual void OnViewRemoved (View child) { }

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view)) {
				view.Parent = null;
				OnViewRemoved (view);
			}
		}

		public virtual void RemoveViewAt (int index) { RemoveView (children [index]); }
		public virtual void RemoveAllViews ()
		{
			foreach (var child in children.ToArray ())
				RemoveView (child);
		}

		internal IReadOnlyList<View> Children => children;

		internal override View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override View FindViewWithTagTraversal (Java.Lang.Object tag)
		{
			if (Equals (Tag, tag))
				return this;
			foreach (var child in children) {
				var found = child.FindViewWithTagTraversal (tag);
				if (found != null)
					return found;
			}
			return null;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public int Width;
			public int Height;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public LayoutParams (LayoutParams source) { Width = source.Width; Height = source.Height; }
			public LayoutParams (Context c, IAttributeSet attrs) { Width = WrapContent; Height = WrapContent; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public int LeftMargin;
			public int TopMargin;
			public int RightMargin;
			public int BottomMargin;
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			public MarginLayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

	public class ViewTreeObserver : Java.Lang.Object
	{
		public interface IOnGlobalLayoutListener : IJavaObject { void OnGlobalLayout (); }

		/// <summary>
		/// Each subscription fires once on the next UI loop turn, not after every layout as in
		/// Android, and removing a handler does nothing.
		/// </summary>
		public event EventHandler GlobalLayout { add { Host.Device.Post (() => value (this, EventArgs.Empty)); } remove { } }
		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener l) { Host.Device.Post (l.OnGlobalLayout); }

		public class PreDrawEventArgs : EventArgs
		{
			public PreDrawEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}
	}

	public class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		Action end;
		bool fired;
		/// <summary>
		/// Properties change at once instead of animating, duration and delay are ignored, and the
		/// end action runs on the next UI loop turn even if Start is never called.
		/// </summary>
		internal ViewPropertyAnimator (View view) { this.view = view; Host.Device.Post (Fire); }
		void Fire () { if (fired) return; fired = true; end?.Invoke (); }
		public ViewPropertyAnimator Alpha (float value) { view.Alpha = value; return this; }
		public ViewPropertyAnimator ScaleX (float value) { view.ScaleX = value; return this; }
		public ViewPropertyAnimator ScaleY (float value) { view.ScaleY = value; return this; }
		public ViewPropertyAnimator TranslationX (float value) { view.TranslationX = value; return this; }
		public ViewPropertyAnimator TranslationY (float value) { view.TranslationY = value; return this; }
		public ViewPropertyAnimator X (float value) { view.SetX (value); return this; }
		public ViewPropertyAnimator Y (float value) { view.SetY (value); return this; }
		public ViewPropertyAnimator Rotation (float value) { view.Rotation = value; return this; }
		public ViewPropertyAnimator SetDuration (long duration) { return this; }
		public ViewPropertyAnimator SetStartDelay (long delay) { return this; }
		public ViewPropertyAnimator SetInterpolator (Android.Animation.ITimeInterpolator interpolator) { return this; }
		public ViewPropertyAnimator WithEndAction (Action action) { end = action; return this; }
		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable action) { end = action.Run; return this; }
		public void Start () { }
		public void Cancel () { fired = true; }
	}
}
