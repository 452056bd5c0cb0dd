/*
 * Fades views as an AppBarLayout scrolls. Each offset change cancels the running animator set,
 * retargets every animator to go from the previous offset to the new one, and starts them
 * together. Offsets are negated so the values are non-negative.
 */
using System;
using Android.Animation;
using Google.Android.Material.AppBar;

namespace TorriDor.Droid.Base.ViewHelpers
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
            if(_lastVerticalOffSet == verticalOffset)
                return;

            _animatorSet.Cancel();

            foreach (var valueAnimator in _animators)
            {
                // Every animator passed in must implement IAppBarLayoutDependencyAnimator, or this
                // cast throws.
                var animator = (IAppBarLayoutDependencyAnimator)valueAnimator;

                // A MaxValue of zero means unset, so it is filled from the layout's total scroll
                // range on the first change.
                if(animator.MaxValue == 0)
                    animator.MaxValue = layout.TotalScrollRange;
                valueAnimator.SetIntValues(new[] { -_lastVerticalOffSet, -verticalOffset });
            }

            // Duration grows with distance: moving 300 pixels gives 1000 ms.
            _animatorSet.SetDuration(Math.Abs(_lastVerticalOffSet - verticalOffset) * 1000 / 300);
            _animatorSet.Start();
            _lastVerticalOffSet = verticalOffset;
        }
    }
}
