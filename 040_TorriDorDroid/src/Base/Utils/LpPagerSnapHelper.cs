/*
 * Extends pager snapping so that each time a snap view is found, its adapter position is raised
 * through OnChangePageEvent. It also adds a smooth scroll to a given position using the helper's
 * own scroller.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace TorriDor.Droid.Base.Utils
{
    public class LpPagerSnapHelper : PagerSnapHelper
    {
        public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            var view = base.FindSnapView(layoutManager);
            if (view != null)
            {
                var position = layoutManager.GetPosition(view);
                // The event fires on every call that finds a view and is not compared with the
                // last position, so repeated calls report the same position again.
                this.OnChangePageEvent?.Invoke(this, position);
            }

            return view;
        }

        public bool ScrollToPosition(int targetPosition, RecyclerView.LayoutManager layoutManager)
        {
            var scroller = this.CreateScroller(layoutManager);
            if (scroller == null)
                return false;

            // The smooth scroller needs a layout manager that can give a scroll direction; without
            // one the method returns false and nothing starts.
            if (!(layoutManager is RecyclerView.SmoothScroller.IScrollVectorProvider))
                return false;

            scroller.TargetPosition = targetPosition;
            layoutManager.StartSmoothScroll(scroller);

            return true;
        }

        public event EventHandler<int> OnChangePageEvent;
    }
}
