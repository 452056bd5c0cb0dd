/*
 * Drives a set of value animators from an AppBarLayout's vertical offset. Each offset change
 * cancels the running set, moves every animator from the previous offset to the new one (both
 * negated, so collapsing gives positive values), then restarts them together. Every animator must
 * also implement IAppBarLayoutDependencyAnimator, or the cast throws. An unset MaxValue is filled
 * from the layout's total scroll range.
 */
using Android.Animation;
using Android.Support.Design.Widget;
using System;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    public class AnimateToolBarByAppBar : Java.Lang.Object, AppBarLayout.IOnOffsetChangedListener
    {
        private readonly ValueAnimator[] _animators;
        private readonly AnimatorSet _animatorSet;

        private int _lastVerticalOffSet;

        public AnimateToolBarByAppBar(ValueAnimator[] animators)
        {
            _animators = animators;
            _animatorSet = new AnimatorSet();
            _animatorSet.PlayTogether(_animators);
        }

        public void OnOffsetChanged(AppBarLayout layout, int verticalOffset)
        {
            // A repeated offset returns early, so the running animation is not restarted.
            if (_lastVerticalOffSet == verticalOffset)
            {
                return;
            }

            _animatorSet.Cancel();

            foreach (ValueAnimator v in _animators)
            {
                IAppBarLayoutDependencyAnimator animator = (IAppBarLayoutDependencyAnimator)v;
                if (animator.MaxValue == 0)
                {
                    animator.MaxValue = layout.TotalScrollRange;
                }

                v.SetIntValues(-_lastVerticalOffSet, -verticalOffset);
            }
            // Duration scales with the distance moved, at 300 pixels per second; for example,
            // going from 0 to -150 gives 150 * 1000 / 300 = 500 ms.
            _animatorSet.SetDuration(Math.Abs(_lastVerticalOffSet - verticalOffset) * 1000 / 300);
            _animatorSet.Start();
            _lastVerticalOffSet = verticalOffset;
        }
    }
}
