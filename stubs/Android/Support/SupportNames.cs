// The second name of each support-library class: Android.Support.* names derive from the AndroidX
// implementation (Fragment, AppCompat, Core, ViewPager), and the AndroidX / Material names derive
// from the Android.Support implementation (RecyclerView, AppCompat widgets, CardView, Design), so
// one implementation serves the code written against either.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Support.V4.App
{
	public class Fragment : AndroidX.Fragment.App.Fragment
	{
		public new FragmentActivity Activity => base.Activity as FragmentActivity;
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class DialogFragment : AndroidX.Fragment.App.DialogFragment
	{
		public new FragmentActivity Activity => base.Activity as FragmentActivity;
		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class FragmentActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public abstract class FragmentPagerAdapter : AndroidX.Fragment.App.FragmentPagerAdapter
	{
		protected FragmentPagerAdapter (FragmentManager fm) : base (fm) { }
		protected FragmentPagerAdapter (FragmentManager fm, int behavior) : base (fm, behavior) { }
		protected FragmentPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public abstract class FragmentStatePagerAdapter : AndroidX.Fragment.App.FragmentStatePagerAdapter
	{
		protected FragmentStatePagerAdapter (FragmentManager fm) : base (fm) { }
	}

	public class ActivityCompat : AndroidX.Core.App.ActivityCompat { }
}

namespace Android.Support.V7.App
{
	public class AppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class AlertDialog : AndroidX.AppCompat.App.AlertDialog
	{
		protected AlertDialog (Context context) : base (context) { }

		public new class Builder : AndroidX.AppCompat.App.AlertDialog.Builder
		{
			public Builder (Context context) : base (context) { }
			public Builder (Context context, int themeResId) : base (context, themeResId) { }
		}
	}
}

namespace Android.Support.V4.Content
{
	public class ContextCompat : AndroidX.Core.Content.ContextCompat { }
	public class FileProvider : AndroidX.Core.Content.FileProvider { }
}

namespace Android.Support.V4.Content.Res
{
	public class ResourcesCompat : AndroidX.Core.Content.Res.ResourcesCompat { }
}

namespace Android.Support.V4.Graphics
{
	public class ColorUtils : AndroidX.Core.Graphics.ColorUtils { }
}

namespace Android.Support.V4.Graphics.Drawable
{
	public class DrawableCompat : AndroidX.Core.Graphics.Drawable.DrawableCompat { }
}

namespace Android.Support.V4.View
{
	public class ViewCompat : AndroidX.Core.View.ViewCompat { }

	public abstract class PagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter { }

	public class ViewPager : AndroidX.ViewPager.Widget.ViewPager
	{
		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Android.Support.V4.Widget
{
	public class NestedScrollView : AndroidX.Core.Widget.NestedScrollView
	{
		public NestedScrollView (Context context) : base (context) { }
		public NestedScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class TextViewCompat : AndroidX.Core.Widget.TextViewCompat { }
}

namespace Android.Support.Multidex
{
	public class MultiDexApplication : AndroidX.MultiDex.MultiDexApplication
	{
		public MultiDexApplication () { }
		protected MultiDexApplication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.RecyclerView.Widget
{
	public class RecyclerView : Android.Support.V7.Widget.RecyclerView
	{
		public RecyclerView (Context context) : base (context) { }
		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class LinearLayoutManager : Android.Support.V7.Widget.LinearLayoutManager
	{
		public LinearLayoutManager (Context context) : base (context) { }
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout) : base (context, orientation, reverseLayout) { }
	}

	public class PagerSnapHelper : Android.Support.V7.Widget.PagerSnapHelper { }
	public class LinearSnapHelper : Android.Support.V7.Widget.LinearSnapHelper { }

	/// Works out no moves: a diff result tells the adapter that its data changed.
	public class DiffUtil : Java.Lang.Object
	{
		public abstract class Callback : Java.Lang.Object
		{
			public abstract int OldListSize { get; }
			public abstract int NewListSize { get; }
			public abstract bool AreItemsTheSame (int oldItemPosition, int newItemPosition);
			public abstract bool AreContentsTheSame (int oldItemPosition, int newItemPosition);
		}

		public class DiffResult : Java.Lang.Object
		{
			/// <summary>
			/// Raises one full data-set change, unlike RecyclerView's DiffUtil, which sends
			/// separate insert, remove, move and change notifications, so item animations and
			/// scroll anchoring differ.
			/// </summary>
			public void DispatchUpdatesTo (RecyclerView.Adapter adapter) { adapter.NotifyDataSetChanged (); }
		}

		/// Compares the rows position by position (no moves): contents only where the items match.
		public static DiffResult CalculateDiff (Callback cb) { return CalculateDiff (cb, true); }
		/// <summary>
		/// The detectMoves flag and the callback answers are discarded, so the result depends only
		/// on the adapter being refreshed, unlike the real method, which matches items across
		/// positions.
		/// </summary>
		public static DiffResult CalculateDiff (Callback cb, bool detectMoves)
		{
			for (int i = 0; i < System.Math.Min (cb.OldListSize, cb.NewListSize); i++)
				if (cb.AreItemsTheSame (i, i))
					cb.AreContentsTheSame (i, i);
			return new DiffResult ();
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : Android.Support.V7.Widget.Toolbar
	{
		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class AppCompatCheckBox : Android.Support.V7.Widget.AppCompatCheckBox
	{
		public AppCompatCheckBox (Context context) : base (context) { }
		public AppCompatCheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class AppCompatImageButton : Android.Support.V7.Widget.AppCompatImageButton
	{
		public AppCompatImageButton (Context context) : base (context) { }
		public AppCompatImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class AppCompatTextView : Android.Support.V7.Widget.AppCompatTextView
	{
		public AppCompatTextView (Context context) : base (context) { }
		public AppCompatTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace AndroidX.CardView.Widget
{
	public class CardView : Android.Support.V7.Widget.CardView
	{
		public CardView (Context context) : base (context) { }
		public CardView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Android.Support.Design.Widget
{
	public class CoordinatorLayout : AndroidX.CoordinatorLayout.Widget.CoordinatorLayout
	{
		public CoordinatorLayout (Context context) : base (context) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	/// The support name of AppBarLayout; its listener interface takes this class, so it has one of
	/// its own beside Material's.
	public class AppBarLayout : Google.Android.Material.AppBar.AppBarLayout
	{
		public new interface IOnOffsetChangedListener : IJavaObject { void OnOffsetChanged (AppBarLayout appBarLayout, int verticalOffset); }

		public AppBarLayout (Context context) : base (context) { }
		public AppBarLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public void AddOnOffsetChangedListener (IOnOffsetChangedListener listener) { OffsetChanged += (s, e) => listener.OnOffsetChanged (this, e.VerticalOffset); }
	}

	public class TabLayout : Google.Android.Material.Tabs.TabLayout
	{
		public TabLayout (Context context) : base (context) { }
		public TabLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class TextInputLayout : Google.Android.Material.TextField.TextInputLayout
	{
		public TextInputLayout (Context context) : base (context) { }
		public TextInputLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
