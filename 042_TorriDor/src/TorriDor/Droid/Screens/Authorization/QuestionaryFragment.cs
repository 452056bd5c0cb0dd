/*
 * Builds the questionary screen: it sizes a scroll container under a collapsing app bar, attaches
 * scroll behaviors to the profile image and title, and embeds a native form whose answers go to
 * the backend when the bottom button is clicked. QuestionaryPaddingSetuper gives the container its
 * top padding during setup, then on the first global layout pass may raise its minimum height.
 * When the keyboard opens or closes, the app bar's current offset is replayed to the image
 * behavior so the image is placed again.
 */
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Utils.Binding.Attributes;

using TorriDor.Droid.Fragments;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Utils.Androidextensions;
using TorriDor.Droid.Utils.Behaviors;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using System;
using Android.Support.Design.Internal;
using TorriDor.Droid.Screens.Viewhelpers;
using Android.Support.V7.Widget;
using TorriDor.Droid.Utils.View;

namespace TorriDor.Droid.Screens.Authorization
{
	public class QuestionaryFragment : RootScreenFragment, IKeyboardListener
	{
		private ImageView _userProfileImage;
		private NativeFormFragment _formFragment;
		private QuestionaryPaddingSetuper _paddingSetuper;
		private ProfileImageOffSetListener _imageBehavior;
		private AppBarLayout _appBarLayout;

		protected override int LayoutResourse => Resource.Layout.screen_questionary;

		public override ApplicationScreenType ScreenType => ApplicationScreenType.Profile;
		public override int StatusBarColor => Resource.Color.colorPrimary;

		protected override void SetupView(View rootView)
		{
			Toolbar.Title = "";
			// Setup also swaps the app bar's behavior and registers the global layout listener, so
			// it must run on the inflated root before any layout pass.
			_paddingSetuper = new QuestionaryPaddingSetuper(rootView, this);
			_paddingSetuper.Setup();
			_appBarLayout = rootView.FindViewById<AppBarLayout>(Resource.Id.appBarLayout);

			_userProfileImage = rootView.FindViewById<ImageView>(Resource.Id.user_profile_image);
			_imageBehavior = new ProfileImageOffSetListener(Context, 0);
			_userProfileImage.SetBehavior(_imageBehavior);

			_formFragment = NativeFormFragment.NewInstance(NativeFormFragment.Type.Questionary, WhenShow.beforeStart);
			// CommitNow runs the transaction synchronously, so the form fragment is attached by
			// the time SetupView returns rather than on a later main-thread pass.
			ChildFragmentManager
				.BeginTransaction()
				.Replace(Resource.Id.native_form_container, _formFragment)
				.CommitNow();
			
			AndroidImageLoader.ShowUserProfileImage(_userProfileImage);
			rootView.FindViewById(Resource.Id.title).SetBehavior(new HorizontalTitleBehavior());
			rootView.SetKeyboardListener(this);
		}

		protected override void BottomButtonClick(object sender, EventArgs e)
		{
			LpBackend.Instance.OnClickedNextButtonOnStartQuestionaryScreen(_formFragment.GetAnswers());
		}

		public void OnKeyboardStateChange(bool opened)
		{
			var appBarLayoutBehavior = _appBarLayout.GetBehavior() as AppBarLayout.Behavior;
			// Passing the current offset lets the image behavior recompute its position after the
			// keyboard resizes the layout, even though the app bar did not scroll.
			_imageBehavior.OnOffsetChanged(_appBarLayout, appBarLayoutBehavior.TopAndBottomOffset);
		}
	}

	public class QuestionaryPaddingSetuper : ActivityViewExtractor, ViewTreeObserver.IOnGlobalLayoutListener
	{
		private readonly ViewGroup _nestedScrollContainer;
		private int _expandedHeightHeader;
		private readonly int _toolbarHeght;
		private bool _setupedGlobalLayout;

		public QuestionaryPaddingSetuper(View rootView, Android.Support.V4.App.Fragment fragment) : base(rootView, fragment)
		{
			_nestedScrollContainer = FindViewById<ViewGroup>(Resource.Id.scrolling_container);
			// Reads the height straight from the layout params, so the layout must give the
			// toolbar an exact pixel height; a wrap or match value would come back as a negative
			// constant.
			_toolbarHeght = FindViewById(Resource.Id.appbar_toolbar).LayoutParameters.Height;
		}

		public void Setup()
		{
			SetupNestedScrollView();
			_rootView.ViewTreeObserver.AddOnGlobalLayoutListener(this);
		}

		public void OnGlobalLayout()
		{
			// The flag limits the sizing to the first layout pass; the listener stays registered,
			// so later passes return here immediately.
			if (!_setupedGlobalLayout)
			{
				var screenHeight = _activity.GetScreenHeightPx();
				var statusBarSize = _activity.GetStatusBarSize();
				var bottomButtonPanelHeight = Resources.GetDimensionPixelSize(Resource.Dimension.bottom_button_panel_holder_height);

				// Example: screen 1920, status bar 72, button panel 168 gives a threshold of 1680;
				// only a taller container is adjusted.
				if (_nestedScrollContainer.Height > screenHeight - statusBarSize - bottomButtonPanelHeight)
				{
					// With padding 200, toolbar 168 and indicator margin 24, the minimum height
					// becomes 1920+200−168−72−24−168 = 1688.
					_nestedScrollContainer.SetMinimumHeight(screenHeight + _nestedScrollContainer.PaddingTop - _toolbarHeght - statusBarSize - Resources.GetDimensionPixelSize(Resource.Dimension.viewpager_indicator_margin_bottom) - bottomButtonPanelHeight);
				}

				_setupedGlobalLayout = true;
			}
		}

		private void SetupNestedScrollView()
		{
			SetupAppBarLayout();
			// Example: margin 24 + tab height 144 − toolbar 168 + small view 48 gives a top
			// padding of 48 px, which is the space the expanded header takes below the toolbar.
			_expandedHeightHeader = Resources.GetDimensionPixelSize(Resource.Dimension.viewpager_indicator_margin_bottom) + Resources.GetDimensionPixelSize(Resource.Dimension.tablayout_height_without_padding) - _toolbarHeght + Resources.GetDimensionPixelSize(Resource.Dimension.view_size_small);
			_nestedScrollContainer.SetPadding(0, _expandedHeightHeader, 0, 0);
		}

		private void SetupAppBarLayout()
		{
			var appBarLayout = FindViewById<AppBarLayout>(Resource.Id.appBarLayout);
			var behavior = new Customviews.SmoothAppBarLayout.SmoothAppBarLayout.Behavior();
			appBarLayout.SetBehavior(behavior);
		}
	}
}
