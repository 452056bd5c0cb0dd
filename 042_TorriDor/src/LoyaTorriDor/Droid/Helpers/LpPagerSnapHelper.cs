/*
 * Extends the RecyclerView PagerSnapHelper so that listeners hear the adapter position of the page
 * it snaps to, and so that code can smooth-scroll to a position with the snap helper's own
 * scroller.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;

namespace LoyaTorriDor.Droid.Helpers
{
    public class LpPagerSnapHelper : PagerSnapHelper
    {
        public event EventHandler<int> OnChangePageEvent;

        public void SetPagerSnapHelperCallBack()
        {
        }

        public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            var activeItem = base.FindSnapView(layoutManager);
            if (activeItem != null)
            {
                var activePosition = layoutManager.GetPosition(activeItem);
                // The event fires each time the base class asks for the snap view, without
                // checking for repeats, so subscribers can get the same position more than once.
                OnChangePageEvent?.Invoke(this, activePosition);
            }
            return activeItem;
        }

        public bool ScrollToPosition(int targetPosition, RecyclerView.LayoutManager layoutManager)
        {
            var smoothScroller = CreateSnapScroller(layoutManager);
            if (smoothScroller == null)
            {
                return false;
            }
            // Smooth scrolling to a target position needs a layout manager that provides scroll
            // vectors. Without one, the method returns false and nothing scrolls.
            if (!(layoutManager is RecyclerView.SmoothScroller.IScrollVectorProvider))
            {
                return false;
            }
            smoothScroller.TargetPosition = targetPosition;
            layoutManager.StartSmoothScroll(smoothScroller);
            return true;
        }
    }
}
