/*
 * Reveals a QR validation container in two phases. First its height grows from 1 to a given target
 * while progress fractions are reported through ValueUpdate. Then the QR image, the code digits
 * and the hint text fade in. Callers set the ValueUpdate and AnimationEnd callbacks before calling
 * Expand. AnimationEnd fires once the hint text's fade has finished.
 */
using System;
using Android.Animation;
using Android.Views;
using Android.Views.Animations;
using TorriDor.Droid.Customviews;

namespace TorriDor.Droid.Loyalty.Viewhelpers
{
    public class QrCodeAnimation
    {
        private const int TransitionAnimationDuration = 300;
        private const int AlphaAnimationDuration = 300;

        private readonly QrCodeValidation _qrCodeContainer;
        private int _normalHeight;
        private ValueAnimator _animator;

        public Action<float> ValueUpdate { get; set; }
        public Action AnimationEnd { get; set; }

        public QrCodeAnimation(QrCodeValidation qrCodeContainer)
        {
            _qrCodeContainer = qrCodeContainer;
        }

        public void Expand(int expandHeight)
        {
            _qrCodeContainer.Visibility = ViewStates.Visible;

            // The height 1 and zero alphas hide the container's content before the first frame of
            // growth.
            _normalHeight = expandHeight;
            _qrCodeContainer.LayoutParameters.Height = 1;
            _qrCodeContainer.QrCode.Alpha = 0;
            _qrCodeContainer.CodeDigitalText.Alpha = 0;
            _qrCodeContainer.CodeDigitalHintText.Alpha = 0;

            // For example, Expand(600) animates the height 1→600 over 300 ms. Halfway, the value
            // is about 300 and ValueUpdate receives 0.5.
            _animator = ValueAnimator.OfInt(1, _normalHeight);
            _animator.SetDuration(TransitionAnimationDuration);
            _animator.Update += (sender, args) =>
            {
                var value = (int) args.Animation.AnimatedValue;
                // On the last frame the height switches to WrapContent, so the finished container
                // sizes to its content rather than to the fixed target.
                _qrCodeContainer.LayoutParameters.Height = args.Animation.AnimatedFraction == 1 ? ViewGroup.LayoutParams.WrapContent : value;
                _qrCodeContainer.RequestLayout();
                ValueUpdate?.Invoke(args.Animation.AnimatedFraction);
            };
            _animator.AnimationEnd += ExpandAnimationEnd;
            _animator.Start();
        }

        private Animation GetAlphaAnimation()
        {
            return new AlphaAnimation(0, 1) {Duration = AlphaAnimationDuration};
        }

        private void ExpandAnimationEnd(object sender, EventArgs eventArgs)
        {
            // View alpha is reset to 1 first, because the AlphaAnimation scales the view's own
            // alpha. Left at 0, the views would stay invisible through the fade.
            _qrCodeContainer.QrCode.Alpha = 1;
            _qrCodeContainer.CodeDigitalText.Alpha = 1;
            _qrCodeContainer.CodeDigitalHintText.Alpha = 1;

            _qrCodeContainer.QrCode.StartAnimation(GetAlphaAnimation());
            _qrCodeContainer.CodeDigitalText.StartAnimation(GetAlphaAnimation());
            var alphaAnimation = GetAlphaAnimation();
            _qrCodeContainer.CodeDigitalHintText.StartAnimation(alphaAnimation);
			// Only the hint text's fade triggers AnimationEnd. All three fades share the same 300
			// ms duration.
			alphaAnimation.AnimationEnd += (o, args) => { AnimationEnd?.Invoke();};
		}
    }
}
