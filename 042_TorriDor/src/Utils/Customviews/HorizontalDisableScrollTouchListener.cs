/*
 * Cancels horizontal finger movement on the view it is attached to. The X position at touch-down
 * is recorded, and later events in the gesture are moved back to that X. The view then handles the
 * adjusted events, so it sees only vertical motion.
 */
using Android.Views;

namespace Utils.Customviews
{
    class HorizontalDisableScrollTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        float _touchDownX;

        public bool OnTouch(View v, MotionEvent e)
        {
            // Events with more than one pointer are consumed here, so the view never receives
            // them.
            if (e.PointerCount > 1)
            {
                return true;
            }

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _touchDownX = e.GetX();
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Move:
                case MotionEventActions.Cancel:
                    e.SetLocation(_touchDownX, e.GetY());
                    break;
            }
            // Returning false lets the view process the event with its rewritten X.
            return false;
        }
    }
}
