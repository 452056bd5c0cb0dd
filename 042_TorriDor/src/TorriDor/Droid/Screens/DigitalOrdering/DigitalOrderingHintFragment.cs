/*
 * Shows a full-screen dialog that dims the screen around a highlighted rectangle, with a title,
 * description and section header, and closes when the user taps "not now" or taps inside the
 * highlight. OnCreate reads the rectangle, description height, header text and shadow padding from
 * the Arguments bundle, so the caller must supply them before showing the dialog. OnCreateView
 * sizes and places the views from those values and wires the taps. On a fresh start the views stay
 * invisible until the first layout pass, when the background animates in and then the description
 * and header follow.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.DigitalOrdering;
using Plugin.Messaging;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Utils.Androidextensions;
using Color = Android.Graphics.Color;
using Fragment = Android.Support.V4.App.Fragment;
using SyveTor.Core.BusinessLogic;
using SyveTor.Core.Texts;
using SyveTor.Core.ViewModels;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class DigitalOrderingHintFragment : SafeDialogFragment
    {
        public const string DoHintRect = "DO_HINT_RECT";
        public const string DoHintDescriptionHeight = "DO_HINT_DESCRIPTION_HEIGHT";
        public const string DoHintSectionHeader = "DO_HINT_SECTION_HEADER";

        private int _descriptionHeight;
        private Rect _highLightRect;
        private View _hintDescription;
        private TextView _headerSectionView;

        private bool _firstStart;
        private string _sectionHeaderText;
        private AnimationHint _animationHint;

        private int _shadowPaddingTop;

        public const string DoHintShadowPadding = "DO_HINT_SHADOW_PADDING";
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNoFrame, Resource.Style.Theme_FullScreenDialog);

            _highLightRect = (Rect) Arguments.GetParcelable(DoHintRect);
            _descriptionHeight = Arguments.GetInt(DoHintDescriptionHeight);
            _sectionHeaderText = Arguments.GetString(DoHintSectionHeader);
            _shadowPaddingTop = Arguments.GetInt(DoHintShadowPadding);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.do_hint, container, false);

            _hintDescription = rootView.FindViewById(Resource.Id.do_hint_description);

            // The passed height includes the margins, so they are subtracted: 300 with top and
            // bottom margins of 16 gives 268.
            var descriptionParams = (FrameLayout.LayoutParams) _hintDescription.LayoutParameters;
            descriptionParams.Height = _descriptionHeight - descriptionParams.TopMargin -
                                       descriptionParams.BottomMargin;

            rootView.FindViewById<TextView>(Resource.Id.do_hint_title).Text = DigitalOrderingTexts.DO_HINT_HEADER;

            _headerSectionView = rootView.FindViewById<TextView>(Resource.Id.menuItemTopSectionText);
            _headerSectionView.Text = _sectionHeaderText;

            // Puts the header just above the highlight: Top 500, header height 40 and padding 8
            // give a Y of 452.
            Android.Support.V4.View.ViewCompat.SetY(_headerSectionView, _highLightRect.Top - _headerSectionView.LayoutParameters.Height - _shadowPaddingTop);
            
            var tv = rootView.FindViewById<TextView>(Resource.Id.do_hint_not_now);
            tv.Text = I18N.NOT_NOW;
            tv.Click += (sender, e) =>
            {
                DigitalOrderingModule.Instance.AnalyticsDissmissDOHint();
                Dismiss();
            };

            var highLightBorderWidth = Resources.GetDimensionPixelSize(Resource.Dimension.menu_item_card_corner_radius);
            var backgroundColor = new Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.SECOND));
            // Alpha 242 of 255 keeps the theme color's RGB but lets a little of the screen show
            // through.
            backgroundColor.A = 242;
            Android.Support.V4.View.ViewCompat.SetBackground(rootView,
                new HintBackground(_highLightRect, highLightBorderWidth, backgroundColor));

            rootView.Touch += (sender, e) =>
            {
                // Touches outside the highlight are ignored and not marked handled. Inside it,
                // Down and Up are passed to the activity so the item under the highlight gets the
                // tap, and the Up also closes the hint.
                if (!_highLightRect.Contains((int) e.Event.GetX(), (int) e.Event.GetY()))
                    return;

                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        Activity.DispatchTouchEvent(e.Event);
                        e.Handled = true;
                        break;
                    case MotionEventActions.Up:
                        Activity.DispatchTouchEvent(e.Event);
                        e.Handled = true;
                        DigitalOrderingModule.Instance.AnalyticsDissmissDOHint();
                        Dismiss();
                        break;
                }
            };

            // A null bundle means a new dialog rather than a restored one; only then do the
            // entrance animations run, otherwise everything is shown at once.
            _firstStart = savedInstanceState == null;
            SetupAnimations(rootView);

            return rootView;
        }

        private void SetupAnimations(View rootView)
        {
            // Centre of the highlight: Top 400 and Bottom 600 give cY 500. The height passed on is
            // the larger gap from that centre to the top or bottom edge, so a 1920 px screen gives
            // max(1420, 500) = 1420.
            var cY = (_highLightRect.Bottom - _highLightRect.Top)/2 + _highLightRect.Top;
            var cX = (_highLightRect.Right - _highLightRect.Left)/2 + _highLightRect.Left;
            var height = Math.Max(Activity.GetScreenHeightPx() - cY, cY);

            _animationHint = new AnimationHint(cX, cY, _descriptionHeight, height); 
            
            rootView.Visibility = _firstStart ? ViewStates.Invisible : ViewStates.Visible;
            _hintDescription.Visibility = _firstStart ? ViewStates.Invisible : ViewStates.Visible;
            _headerSectionView.Visibility = _firstStart ? ViewStates.Invisible : ViewStates.Visible;
           
            // GlobalLayout can fire many times and the handler stays attached, so the flag limits
            // the animation to the first pass.
            rootView.ViewTreeObserver.GlobalLayout += (sender, e) =>
            {
                if (_firstStart)
                {
                    StartAnimations();
                    _firstStart = false;
                }
            };
        }

        private void StartAnimations()
        {
            // View is the root returned by OnCreateView, hidden earlier on a first start.
            View.Visibility = ViewStates.Visible;

            var backgroundAnimator = _animationHint.AnimatieBackground(View);

            // The description and header appear only once the background animation ends, and then
            // get their own animation.
            backgroundAnimator.AnimationEnd += (sender, e) =>
            {
                _hintDescription.Visibility = ViewStates.Visible;
                _headerSectionView.Visibility = ViewStates.Visible;
                _animationHint.GetAnimationHintContainer(_hintDescription,_headerSectionView)
                        .Start();
            };

            backgroundAnimator.Start();
        }
    }
}
