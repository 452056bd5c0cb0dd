/*
 * Shows a points message as a full-screen dialog: the points and text sit over a Lottie animation
 * whose layers are recoloured with app colours. NewInstance puts only the message id into the
 * arguments. OnCreate uses that id to load the message from MessagesModule and dismisses the
 * dialog when no message comes back. OnCreateView binds the views and registers the fragment as a
 * layout listener, and OnGlobalLayout starts the entry animations on the first layout pass.
 * Tapping the animation or cancelling the dialog runs the message's positive action.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie.Model;
using Com.Airbnb.Lottie.Value;
using SyveTor.Core.Messages;
using SyveTor.Messages;
using SyveTor.Messages.Model.ServerMessages;
using TorriDor.Droid.Utils.Androidextensions;
using Com.Airbnb.Lottie;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Support.V4.Content;
using Android.Views.Animations;
using SyveTor.Core.Logger;
using TorriDor.Droid.Base.Utils;

namespace TorriDor.Droid.Fragments
{
    public class AnimatedPointsMessageFragment : SafeDialogFragment, IMessage, ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Set in OnCreate and null when the lookup by id fails, so the later callbacks check it
        /// before use.
        /// </summary>
        PointsMessage _message;
        LottieAnimationView _lottieView;
        /// <summary>
        /// The layout listener stays registered, so this flag stops later layout passes from
        /// restarting the entry animations.
        /// </summary>
        bool _opened;

        TextView _pointsText;
        View _pointsContainer;

        /// <summary>
        /// Keeping only the id in the arguments lets a recreated fragment reload the message in
        /// OnCreate.
        /// </summary>
        public static AnimatedPointsMessageFragment NewInstance(long messageId)
        {
            AnimatedPointsMessageFragment fragment = new AnimatedPointsMessageFragment();
            Bundle args = new Bundle();
            args.PutLong("MESSAGE_ID", messageId);
            fragment.Arguments = args;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle((int)DialogFragmentStyle.NoTitle, global::Android.Resource.Style.ThemeTranslucentNoTitleBar);
            // The key must match the one written in NewInstance.
            _message = (PointsMessage)MessagesModule.Instance.GetMessageById(Arguments.GetLong("MESSAGE_ID"));

            if (_message == null)
            {
                // OnCreateView can still run after this, which is why it guards for a null message
                // too.
                Dismiss();
            }
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            Dialog.Window.Attributes.WindowAnimations = Resource.Style.dialog_animation;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.layout_animated_message, null);

            if(_message == null)
            {
                LpLogger.LOG_W("AnimatedPointsMessageFragment messages == null");
                // Returning early also skips registering the layout listener, because
                // OnGlobalLayout uses views that are assigned only below.
                return rootView;
            }
            _pointsContainer = rootView.FindViewById(Resource.Id.container);
            // With Points of 25 the label reads "+25 ".
            rootView.FindViewById<TextView>(Resource.Id.lpCollectedPoints).Text = "+" + _message.Points + " ";

            _pointsText = rootView.FindViewById<TextView>(Resource.Id.point_text);
            _pointsText.SetTextAndVisibility(_message.Text);
            _lottieView = rootView.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.animation_view);
            // SetupColors must run after _lottieView is assigned, since each colour override is
            // added to that view.
            SetupColors();
            _lottieView.Click += (sender, args) =>
            {
                _lottieView.CancelAnimation();
                _message.OnPositiveAction();
                Dismiss();
            };

            // OnGlobalLayout needs _pointsContainer and _pointsText, which are both set above.
            rootView.ViewTreeObserver.AddOnGlobalLayoutListener(this);
            return rootView;
        }

        private void SetupColors()
        {
            SetLottieColorValue(Resource.Color.white, "Background2", "Ellipse 1", "Fill 1");
            SetLottieColorValue(Resource.Color.white, "Background1", "Ellipse 1", "Fill 1");
            SetLottieColorValue(Resource.Color.purple, "AccentSpark1", "Shape 1", "Fill 1");
            SetLottieColorValue(Resource.Color.purple, "AccentSpark2", "Shape 1", "Fill 1");
            SetLottieColorValue(Resource.Color.purple, "AccentSpark1", "Shape 1", "Stroke 1");
            SetLottieColorValue(Resource.Color.purple, "AccentSpark2", "Shape 1", "Stroke 1");
            SetLottieColorValue(Resource.Color.pink, "PrimarySpark1", "Shape 1", "Fill 1");
            SetLottieColorValue(Resource.Color.pink, "PrimarySpark2", "Shape 1", "Fill 1");
            SetLottieColorValue(Resource.Color.pink, "PrimarySpark3", "Shape 1", "Fill 1");
            SetLottieColorValue(Resource.Color.pink, "PrimarySpark1", "Shape 1", "Stroke 1");
            SetLottieColorValue(Resource.Color.pink, "PrimarySpark2", "Shape 1", "Stroke 1");
            SetLottieColorValue(Resource.Color.pink, "PrimarySpark3", "Shape 1", "Stroke 1");
        }

        /// <summary>
        /// Turns the colour resource into an ARGB int through the fragment's Context. It then
        /// registers a colour callback for every animation element that matches the layer, shape
        /// and fill or stroke path.
        /// </summary>
        private void SetLottieColorValue(int color, params string[] path)
        {
            var colorValue = ContextCompat.GetColor(Context, color);
            _lottieView.AddValueCallback(new KeyPath(path), LottieProperty.Color, new LottieValueCallback(colorValue));
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Cancelling by back press or an outside touch counts as the positive action as well.
            _message?.OnPositiveAction();
            base.OnCancel(dialog);
        }

        /// <summary>
        /// Both IMessage members hand off to SafeDialogFragment helpers.
        /// </summary>
        public void Show() => ShowFragment();

        public bool ReadyToBeShown() => IsReadyToBeShown();

        public void OnGlobalLayout()
        {
            if (!_opened)
            {
                _opened = true;
                var animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.animation_pop_up);
                _pointsContainer.StartAnimation(animation);

                // The text fades in over 500 ms after a 1600 ms delay, so it starts at 1.6 s and
                // is fully shown at 2.1 s.
                var alphaAnimation = new AlphaAnimation(0, 1);
                alphaAnimation.Duration = 500;
                alphaAnimation.StartOffset = 1600;
                _pointsText.StartAnimation(alphaAnimation);
            }
        }
    }
}
