/*
 * Drives the toolbar's colour from its own animation progress. Each update's integer value is
 * divided by MaxValue to give a fraction, which blends the start and end colours. Nothing changes
 * until MaxValue is set above zero.
 */
using Android.Animation;
using AndroidX.AppCompat.Widget;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Base.ViewHelpers;

public class ColorTextAnimator : ValueAnimator, ValueAnimator.IAnimatorUpdateListener, IAppBarLayoutDependencyAnimator
{
    private readonly Toolbar _toolbar;
    private readonly int _startColor;
    private readonly int _endColor;
    private readonly ArgbEvaluator _evaluator;

    public ColorTextAnimator(Toolbar toolbar, int startColor, int endColor)
    {
        _toolbar    = toolbar;
        _startColor = startColor;
        _endColor   = endColor;
        _evaluator  = new ArgbEvaluator();

        AddUpdateListener(this);
        // With MaxValue at 0, update callbacks are ignored, so the toolbar keeps its start colour
        // until a positive range is assigned.
        MaxValue = 0;

        _toolbar.SetColoredToolbar(startColor);
    }

    public void OnAnimationUpdate(ValueAnimator? animation)
    {
        if (MaxValue > 0)
        {
            // For example, AnimatedValue 50 with MaxValue 200 gives 0.25, a quarter of the way
            // from start to end colour.
            float colorFraction = (float) (int) AnimatedValue / (float) MaxValue;
            int   newColor      = (int) _evaluator.Evaluate(colorFraction, _startColor, _endColor);
            _toolbar.SetColoredToolbar(newColor);
        }
    }

    public int MaxValue { get; set; }
}
