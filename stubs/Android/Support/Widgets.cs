// Stands in for Android.Support.V7.Widget (RecyclerView with its adapter, view holders, layout
// managers and snap helpers; Toolbar; CardView; AppCompat widgets) and AndroidX.Core.Widget
// (NestedScrollView, TextViewCompat); the AndroidX names of the first group derive from these
// (Support/SupportNames.cs). A RecyclerView binds every item of its adapter, each item view a
// child, so that the screen print shows them all and click works on them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
	using View = Android.Views.View;

	public class RecyclerView : ViewGroup
	{
		public const int NoPosition = -1;
		public const int ScrollStateIdle = 0;
		public const int Horizontal = 0;
		public const int Vertical = 1;

		Adapter adapter;
		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();
		readonly List<ItemDecoration> decorations = new List<ItemDecoration> ();

		public RecyclerView (Context context) : base (context) { }
		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RecyclerView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public LayoutManager GetLayoutManager () { return layoutManager; }
		public void SetLayoutManager (LayoutManager layout) { layoutManager = layout; if (layout != null) layout.Recycler = this; }
		LayoutManager layoutManager;
		public bool HasFixedSize { get; set; }
		public RecycledViewPool GetRecycledViewPool () { return pool ?? (pool = new RecycledViewPool ()); }
		RecycledViewPool pool;
		public bool NestedScrollingEnabled { get; set; } = true;

		public Adapter GetAdapter () { return adapter; }
		public void SetAdapter (Adapter value)
		{
			if (adapter != null)
				adapter.Changed -= Rebind;
			adapter = value;
			if (adapter != null)
				adapter.Changed += Rebind;
			Rebind ();
		}

		bool layoutPending;

		/// As a layout pass on the UI loop: creates and binds a holder for every item of the adapter.
		void Rebind ()
		{
			if (layoutPending)
				return;
			layoutPending = true;
			Host.Device.Post (() => {
				layoutPending = false;
				Layout ();
			});
		}

		/// <summary>
		/// Each pass drops every holder and makes a new one with OnCreateViewHolder for each
		/// position, reusing none; the real RecyclerView creates views only to fill the screen and
		/// recycles them through its pool.
		/// </summary>
		void Layout ()
		{
			foreach (var h in holders)
				adapter?.OnViewDetachedFromWindow (h);
			holders.Clear ();
			RemoveAllViews ();
			if (adapter == null)
				return;
			int count = adapter.ItemCount;
			for (int position = 0; position < count; position++) {
				int type = adapter.GetItemViewType (position);
				var holder = adapter.OnCreateViewHolder (this, type);
				holder.Owner = this;
				holder.ItemViewType = type;
				holder.Position_ = position;
				// The payload list is always empty here, even after NotifyItemChanged with a
				// payload, so adapters always take the full-bind path; the real RecyclerView
				// passes the collected payloads for a partial rebind.
				adapter.OnBindViewHolder (holder, position, new List<Java.Lang.Object> ());
				holders.Add (holder);
				AddView (holder.ItemView);
				adapter.OnViewAttachedToWindow (holder);
			}
		}

		public ViewHolder FindViewHolderForAdapterPosition (int position) { return holders.FirstOrDefault (h => h.Position_ == position); }
		public ViewHolder GetChildViewHolder (View child) { return holders.FirstOrDefault (h => h.ItemView == child); }
		public int GetChildAdapterPosition (View child) { return GetChildViewHolder (child)?.Position_ ?? NoPosition; }
		public void ScrollToPosition (int position) { layoutManager?.ScrollToPosition (position); NotifyScrolled (); }
		public void SmoothScrollToPosition (int position) { ScrollToPosition (position); }
		/// <summary>
		/// Nothing moves and listeners hear dx and dy of 0, unlike the real RecyclerView, which
		/// scrolls by x and y and reports the distance.
		/// </summary>
		public new void ScrollBy (int x, int y) { NotifyScrolled (); }
		/// <summary>
		/// Decorations are only stored: nothing here calls OnDraw or asks for item offsets, unlike
		/// the real RecyclerView, which draws them and spaces items by them.
		/// </summary>
		public void AddItemDecoration (ItemDecoration decor) { decorations.Add (decor); }
		public void AddItemDecoration (ItemDecoration decor, int index) { decorations.Insert (index, decor); }
		public event EventHandler<ScrollEventArgs> Scroll;

		void NotifyScrolled ()
		{
			foreach (var l in scrollListeners.ToArray ())
				l.OnScrolled (this, 0, 0);
			Scroll?.Invoke (this, new ScrollEventArgs (0, 0));
		}

		public class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs (int dx, int dy) { Dx = dx; Dy = dy; }
			public int Dx { get; }
			public int Dy { get; }
		}

		public class ScrollStateChangedEventArgs : EventArgs
		{
			public ScrollStateChangedEventArgs (int newState) { NewState = newState; }
			public int NewState { get; }
		}

		public abstract class Adapter : Java.Lang.Object
		{
			internal event Action Changed;
			protected Adapter () { }
			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			public virtual void OnBindViewHolder (ViewHolder holder, int position, IList<Java.Lang.Object> payloads) { OnBindViewHolder (holder, position); }
			public virtual int GetItemViewType (int position) { return 0; }
			public virtual long GetItemId (int position) { return NoId; }
			public bool HasStableIds { get; set; }
			public virtual void OnViewAttachedToWindow (Java.Lang.Object holder) { }
			public virtual void OnViewDetachedFromWindow (Java.Lang.Object holder) { }
			/// <summary>
			/// Every Notify call ignores its positions and payload and schedules one full rebuild,
			/// where the real adapter updates just the named items.
			/// </summary>
			public void NotifyDataSetChanged () { Changed?.Invoke (); }
			public void NotifyItemChanged (int position) { Changed?.Invoke (); }
			public void NotifyItemChanged (int position, Java.Lang.Object payload) { Changed?.Invoke (); }
			public void NotifyItemRangeChanged (int positionStart, int itemCount) { Changed?.Invoke (); }
			public void NotifyItemRangeChanged (int positionStart, int itemCount, Java.Lang.Object payload) { Changed?.Invoke (); }
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			internal RecyclerView Owner;
			internal int Position_ = NoPosition;
			protected ViewHolder (View itemView) { ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException ("itemView may not be null"); }
			protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public View ItemView { get; }
			public int AdapterPosition => Position_;
			public int Position => Position_;
			public long ItemId => Owner?.adapter?.GetItemId (Position_) ?? NoId;
			public int ItemViewType { get; internal set; }
			public bool IsRecyclable { get; set; } = true;
		}

		public abstract class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView Recycler;
			public virtual void ScrollToPosition (int position) { }
			public virtual bool CanScrollVertically () { return true; }
			public virtual bool CanScrollHorizontally () { return false; }
			public int ChildCount => Recycler?.ChildCount ?? 0;
			public int ItemCount => Recycler?.adapter?.ItemCount ?? 0;
			public View GetChildAt (int index) { return Recycler?.GetChildAt (index); }
			public View FindViewByPosition (int position) { return Recycler?.FindViewHolderForAdapterPosition (position)?.ItemView; }
			public int GetPosition (View view) { return Recycler?.GetChildAdapterPosition (view) ?? NoPosition; }
			public int Width => Recycler?.Width ?? 0;
			public int Height => Recycler?.Height ?? 0;
			/// <summary>
			/// Padding is fixed at 0 here, while the real layout manager returns the RecyclerView's
			/// padding.
			/// </summary>
			public int PaddingLeft => 0;
			public int PaddingRight => 0;
			public virtual void SmoothScrollToPosition (RecyclerView recyclerView, State state, int position) { ScrollToPosition (position); }
			public void StartSmoothScroll (SmoothScroller smoothScroller) { ScrollToPosition (smoothScroller.TargetPosition); }
		}

		public class State : Java.Lang.Object
		{
			/// <summary>
			/// Always 0 in this stub, while the real State reports the adapter's item count for the
			/// current layout.
			/// </summary>
			public int ItemCount => 0;
		}

		public abstract class ItemDecoration : Java.Lang.Object
		{
			public virtual void OnDraw (Canvas c, RecyclerView parent, State state) { }
		}

		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy) { }
		}

		public abstract class OnFlingListener : Java.Lang.Object
		{
			public abstract bool OnFling (int velocityX, int velocityY);
		}

		public class ItemAnimator : Java.Lang.Object
		{
		}

		public class RecycledViewPool : Java.Lang.Object
		{
			public void SetMaxRecycledViews (int viewType, int max) { }
		}

		public abstract class SmoothScroller : Java.Lang.Object
		{
			public interface IScrollVectorProvider : IJavaObject { PointF ComputeScrollVectorForPosition (int targetPosition); }
			public int TargetPosition { get; set; }
		}
	}

	public class LinearLayoutManager : RecyclerView.LayoutManager, RecyclerView.SmoothScroller.IScrollVectorProvider
	{
		public PointF ComputeScrollVectorForPosition (int targetPosition) { return Orientation == Horizontal ? new PointF (1, 0) : new PointF (0, 1); }
		public const int Horizontal = 0;
		public const int Vertical = 1;
		int first;
		public LinearLayoutManager (Context context) { }
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
		public LinearLayoutManager (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) { }
		public int Orientation { get; set; } = Vertical;
		public bool ReverseLayout { get; set; }
		public override bool CanScrollVertically () { return Orientation == Vertical; }
		public override bool CanScrollHorizontally () { return Orientation == Horizontal; }
		public override void ScrollToPosition (int position) { first = Math.Max (0, position); }
		public int FindFirstVisibleItemPosition () { return ItemCount == 0 ? RecyclerView.NoPosition : Math.Min (first, ItemCount - 1); }
		/// <summary>
		/// Every item counts as visible here, since all are bound as children; the real method
		/// returns the last item on screen.
		/// </summary>
		public int FindLastVisibleItemPosition () { return ItemCount - 1; }
	}

	public class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager (Context context, int spanCount) : base (context) { SpanCount = spanCount; }
		public GridLayoutManager (Context context, int spanCount, int orientation, bool reverseLayout) : base (context, orientation, reverseLayout) { SpanCount = spanCount; }
		public int SpanCount { get; set; }
		public void SetSpanSizeLookup (SpanSizeLookup value) { lookup = value; }
		SpanSizeLookup lookup;

		public abstract class SpanSizeLookup : Java.Lang.Object
		{
			public abstract int GetSpanSize (int position);
		}
	}

	public class StaggeredGridLayoutManager : RecyclerView.LayoutManager
	{
		public StaggeredGridLayoutManager (int spanCount, int orientation) { }
	}

	public abstract class SnapHelper : RecyclerView.OnFlingListener
	{
		protected virtual RecyclerView.SmoothScroller CreateScroller (RecyclerView.LayoutManager layoutManager) { return new SnapScroller (); }
		protected virtual LinearSmoothScroller CreateSnapScroller (RecyclerView.LayoutManager layoutManager) { return new SnapScroller (); }
		class SnapScroller : LinearSmoothScroller { public SnapScroller () : base (null) { } }
		RecyclerView attached;
		/// <summary>
		/// Only remembers the view, while the real SnapHelper sets itself as the fling listener and
		/// scroll listener and snaps at once, so no snapping ever happens here.
		/// </summary>
		public virtual void AttachToRecyclerView (RecyclerView recyclerView) { attached = recyclerView; }
		public abstract int [] CalculateDistanceToFinalSnap (RecyclerView.LayoutManager layoutManager, View targetView);
		public abstract View FindSnapView (RecyclerView.LayoutManager layoutManager);
		public abstract int FindTargetSnapPosition (RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);
		/// <summary>
		/// Always false, so a fling is never taken, where the real SnapHelper scrolls to the snap
		/// position and returns true when it can.
		/// </summary>
		public override bool OnFling (int velocityX, int velocityY) { return false; }
	}

	public class LinearSmoothScroller : RecyclerView.SmoothScroller
	{
		public LinearSmoothScroller (Context context) { }
		protected virtual float CalculateSpeedPerPixel (DisplayMetrics displayMetrics) { return 1; }
	}

	public class LinearSnapHelper : SnapHelper
	{
		public override int [] CalculateDistanceToFinalSnap (RecyclerView.LayoutManager layoutManager, View targetView) { return new int [2]; }
		public override View FindSnapView (RecyclerView.LayoutManager layoutManager) { return layoutManager.ChildCount > 0 ? layoutManager.GetChildAt (0) : null; }
		public override int FindTargetSnapPosition (RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) { return RecyclerView.NoPosition; }
	}

	public class PagerSnapHelper : LinearSnapHelper { }

	public class Toolbar : ViewGroup
	{
		public class NavigationClickEventArgs : EventArgs { }
		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs (bool handled, IMenuItem item) { Handled = handled; Item = item; }
			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}

		View.IOnClickListener navigationListener;
		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Toolbar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public Drawable NavigationIcon { get; set; }
		public IMenu Menu => menu ?? (menu = new Android.Views.Menu (Context));
		IMenu menu;
		public int ContentInsetStart { get; private set; }
		public event EventHandler<NavigationClickEventArgs> NavigationClick;
		public void SetNavigationOnClickListener (View.IOnClickListener listener) { navigationListener = listener; }
		public void SetTitle (int resId) { Title = Context.GetString (resId); }
		/// The navigation (up) button, as a tap on it does.
		public void PerformNavigationClick ()
		{
			navigationListener?.OnClick (this);
			NavigationClick?.Invoke (this, new NavigationClickEventArgs ());
		}
		/// A tap on the toolbar is a tap on its navigation button (it draws no views of its own).
		internal override void OnPerformClick () { PerformNavigationClick (); }
	}

	public class CardView : FrameLayout
	{
		public CardView (Context context) : base (context) { }
		public CardView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CardView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CardView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public float Radius { get; set; }
		public float CardElevation { get; set; }
		public float MaxCardElevation { get; set; }
		public bool PreventCornerOverlap { get; set; }
		public bool UseCompatPadding { get; set; }
		public Android.Content.Res.ColorStateList CardBackgroundColor { get; private set; }
		public void SetCardBackgroundColor (Color color) { CardBackgroundColor = Android.Content.Res.ColorStateList.ValueOf (color); }
		public void SetCardBackgroundColor (int color) { SetCardBackgroundColor (new Color (color)); }
		public void SetCardBackgroundColor (Android.Content.Res.ColorStateList color) { CardBackgroundColor = color; }
	}

	public class AppCompatTextView : TextView
	{
		public AppCompatTextView (Context context) : base (context) { }
		public AppCompatTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AppCompatTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class AppCompatEditText : EditText
	{
		public AppCompatEditText (Context context) : base (context) { }
		public AppCompatEditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatEditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AppCompatEditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class AppCompatButton : Button
	{
		public AppCompatButton (Context context) : base (context) { }
		public AppCompatButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public class AppCompatImageView : ImageView
	{
		public AppCompatImageView (Context context) : base (context) { }
		public AppCompatImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AppCompatImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class AppCompatImageButton : ImageButton
	{
		public AppCompatImageButton (Context context) : base (context) { }
		public AppCompatImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public class AppCompatCheckBox : CheckBox
	{
		public AppCompatCheckBox (Context context) : base (context) { }
		public AppCompatCheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatCheckBox (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public class AppCompatRadioButton : RadioButton
	{
		public AppCompatRadioButton (Context context) : base (context) { }
		public AppCompatRadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class AppCompatSeekBar : SeekBar
	{
		public AppCompatSeekBar (Context context) : base (context) { }
		public AppCompatSeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class SwitchCompat : CompoundButton
	{
		public SwitchCompat (Context context) : base (context) { }
		public SwitchCompat (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class SearchView : LinearLayout
	{
		public SearchView (Context context) : base (context) { }
		public SearchView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public string Query { get; private set; }
	}

	public class ListPopupWindow : Java.Lang.Object { }
}

namespace AndroidX.Core.Widget
{
	using View = Android.Views.View;

	public class NestedScrollView : FrameLayout
	{
		public NestedScrollView (Context context) : base (context) { }
		public NestedScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public NestedScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected NestedScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public void SmoothScrollTo (int x, int y) { ScrollTo (x, y); }
		/// <summary>
		/// Returns true without scrolling; the real NestedScrollView scrolls to the top or bottom
		/// edge.
		/// </summary>
		public bool FullScroll (FocusSearchDirection direction) { return true; }
		public bool NestedScrollingEnabled { get; set; } = true;
	}

	public class TextViewCompat : Java.Lang.Object
	{
		public static void SetTextAppearance (TextView textView, int resId) { textView.SetTextAppearance (resId); }
		/// <summary>
		/// Auto-sizing is ignored here and the text keeps its size, while the real TextViewCompat
		/// turns on uniform auto-size.
		/// </summary>
		public static void SetAutoSizeTextTypeWithDefaults (TextView textView, int autoSizeTextType) { }
		public static void SetAutoSizeTextTypeUniformWithConfiguration (TextView textView, int autoSizeMinTextSize, int autoSizeMaxTextSize, int autoSizeStepGranularity, int unit) { }
	}
	}
