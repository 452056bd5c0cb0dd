/*
 * Builds, but does not start, the animators for a hint. One set makes the hint text and its
 * section header appear together, and another animator reveals a background from a fixed point.
 * The constructor fixes the reveal centre, the description height used as the slide distance and
 * the final reveal radius, so one instance serves both methods.
 */
using Android.Animation;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Animations;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class AnimationHint
    {
        private readonly int _centrCircleX;
        private readonly int _centrCircleY;
        private readonly int _descriptionHeight;
        private readonly int _backgroundMaxHeight;
        public AnimationHint(int centrCircleX, int centrCircleY, int descriptionHeight, int backgroundMaxHeight)
        {
            _centrCircleX = centrCircleX;
            _centrCircleY = centrCircleY;
            _descriptionHeight = descriptionHeight;
            _backgroundMaxHeight = backgroundMaxHeight;
        }

        public AnimatorSet GetAnimationHintContainer(View hintDescription, View sectionHeader)
        {
            ObjectAnimator animatorScaleY = ObjectAnimator.OfFloat(hintDescription, "scaleY", 0, 1);
            ObjectAnimator animatorAlphaDescription = ObjectAnimator.OfFloat(hintDescription, "alpha", 0, 1);
            ObjectAnimator animatorAlphaSectionHeader = ObjectAnimator.OfFloat(sectionHeader, "alpha", 0, 1);
            // The description starts one description height above its place and slides down. With
            // a height of 120 px it moves from -120 to 0 while it grows from scale 0 and fades in.
            ObjectAnimator animatorTranslate = ObjectAnimator.OfFloat(hintDescription, "translationY", -_descriptionHeight, 0);
            AnimatorSet animationHintDescription = new AnimatorSet();
            // All four animators share the 1.5 decelerate curve and the 500 ms duration set on the
            // set.
            animationHintDescription.SetInterpolator(new DecelerateInterpolator(1.5f));
            animationHintDescription.PlayTogether(animatorScaleY, animatorAlphaDescription, animatorTranslate, animatorAlphaSectionHeader);
            animationHintDescription.SetDuration(500);
            return animationHintDescription;
        }
        public Animator AnimatieBackground(View view)
        {
            Animator animator;
            // CreateCircularReveal exists only from Lollipop on, so older devices get a plain
            // fade-in instead.
            if ((int)Android.OS.Build.VERSION.SdkInt >= (int)Android.OS.BuildVersionCodes.Lollipop)
            {
                // The radius grows from 0 to backgroundMaxHeight around the stored centre point.
                animator = ViewAnimationUtils.CreateCircularReveal(view, _centrCircleX, _centrCircleY, 0, _backgroundMaxHeight);
            }
            else
            {
                animator = ObjectAnimator.OfFloat(view, "alpha", 0, 1);
            }

            animator.SetDuration(300);
            return animator;
        }
    }
}
