/*
 * Drives a drawable's alpha from the animator's own integer value, scaled against MaxValue onto
 * 0–255.
 */
using Android.Animation;
using Android.Graphics.Drawables;

namespace TorriDor.Droid.Base.ViewHelpers
{
    public class DrawableAlphaAnimator : ValueAnimator,
        ValueAnimator.IAnimatorUpdateListener, IAppBarLayoutDependencyAnimator
    {
        private readonly Drawable _drawable;

        public DrawableAlphaAnimator(Drawable drawableTarget)
        {
            _drawable = drawableTarget;
            AddUpdateListener(this);
            MaxValue = 0;
            _drawable.Alpha = 0;
        }

        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // Until MaxValue is set, updates are ignored and the drawable stays transparent.
            if (MaxValue <= 0)
                return;

            // For example, with MaxValue 200, a value of 100 gives 25500 / 200, so alpha 127.
            var value = (int)AnimatedValue * 255 / MaxValue;
            _drawable.Alpha = value;
            _drawable.InvalidateSelf();
        }

        public int MaxValue { get; set; }
    }
}
