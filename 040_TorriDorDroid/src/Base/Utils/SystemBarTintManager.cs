/*
 * Adds two plain views to an activity's decor view, one over the status bar and one over the
 * navigation bar, and colours, fades or hides them to act as tinted system bars. The constructor
 * measures bar sizes once through SystemBarConfig. It adds both views hidden and records
 * transparent as the last colour. Later calls enable the views and change their backgrounds.
 * _lastColor lets the colour setters skip repeats and gives the animator its start value.
 * SystemBarConfig reads orientation, screen size and internal Android dimension resources, then
 * derives which edge holds the navigation bar and the insets it takes.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Orientation = Android.Content.Res.Orientation;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using TorriDor.Droid.Utils.Androidextensions;
using System;

namespace TorriDor.Droid.Base.Utils
{
    public class SystemBarTintManager
    {
        public const BuildVersionCodes CutomStatusBarSupportedApi = BuildVersionCodes.Lollipop;
        /// <summary>
        /// Used as the initial packed colour value for both tint views' backgrounds.
        /// </summary>
        public const int DefaultTintColor = 99;
        /// <summary>
        /// Length in milliseconds of the status bar colour fade in SetAnimateTintColor.
        /// </summary>
        public const int AnimationDuration = 600;

        private readonly SystemBarConfig _config;
        private bool _statusBarTintEnabled;
        private bool _navBarTintEnabled;

        private View _statusBarTintView;
        private View _navBarTintView;

        /// <summary>
        /// The last requested colour as a packed int; it is the start value for animations and the
        /// basis for skipping repeated colours.
        /// </summary>
        private int _lastColor;
        private ObjectAnimator _backgroundColorAnimator;

        public SystemBarTintManager(Activity activity)
        {
            // The decor view is cast to ViewGroup so the tint views can be added as its children;
            // FrameLayout layout params are used for them below.
            var contentView = (ViewGroup)activity.Window.DecorView;
            this._config = new SystemBarConfig(activity);

            SetupStatusBarView(activity, contentView);
            SetupNavBarView(activity, contentView);

            // Starting from transparent means the first animated change fades in from clear.
            _lastColor = ContextCompat.GetColor(activity, Android.Resource.Color.Transparent);
        }

        public void SetStatusBarTintEnabled(bool enabled)
        {
            this._statusBarTintEnabled = enabled;
            // Gone rather than invisible, so a disabled tint view takes no space.
            this._statusBarTintView.Visibility = enabled ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetNavigationBarTintEnabled(bool enabled)
        {
            this._navBarTintEnabled = enabled;
            _navBarTintView.Visibility = enabled ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetTintColor(int color)
        {
            SetTintColor(new Color(color));
        }

        public void SetTintColor(Color color)
        {
            // Skips both updates when the colour's hash code matches the stored value.
            if (this._lastColor == color.GetHashCode())
                return;

            // Stored through the implicit Color-to-int conversion, so this path and
            // SetAnimateTintColor compare and animate the same int form.
            _lastColor = color;

            SetStatusBarTintColor(color);
            SetNavigationBarTintColor(color);
        }

        /// <summary>
        /// Only the status bar view is animated; the navigation bar view keeps its current
        /// background.
        /// </summary>
        public void SetAnimateTintColor(int color)
        {
            if (_lastColor == color)
                return;

            // Cancelling first stops two animators from writing the same property. The new one
            // starts from _lastColor, the previous target. For example, a fade from transparent to
            // red cut off halfway, then sent to blue, restarts from full red.
            this._backgroundColorAnimator?.Cancel();

            // ArgbEvaluator blends each channel between the two ints, and the property name drives
            // the view's backgroundColor setter.
            _backgroundColorAnimator = ObjectAnimator.OfObject(_statusBarTintView, "backgroundColor",
                new ArgbEvaluator(), _lastColor, color);

            this._lastColor = color;
            this._backgroundColorAnimator.SetDuration(AnimationDuration);
            _backgroundColorAnimator.Start();
        }

        /// <summary>
        /// The resource, drawable and alpha setters apply the same value to both views but leave
        /// _lastColor unchanged, so a later colour call still compares against the last colour set.
        /// </summary>
        public void SetTintResource(int res)
        {
            SetStatusBarTintResource(res);
            SetNavigationBarTintResource(res);
        }

        public void SetTintDrawable(Drawable drawable)
        {
            SetStatusBarTintDrawable(drawable);
            SetNavigationBarTintDrawable(drawable);
        }

        public void SetTintAlpha(float alpha)
        {
            SetStatusBarAlpha(alpha);
            SetNavigationBarAlpha(alpha);
        }

        public void SetStatusBarTintResource(int res)
        {
            this._statusBarTintView.SetBackgroundResource(res);
        }

        public void SetStatusBarTintColor(Color color)
        {
            _statusBarTintView.SetBackgroundColor(color);
        }

        public void SetNavigationBarTintColor(Color color)
        {
            _navBarTintView.SetBackgroundColor(color);
        }

        public void SetStatusBarTintDrawable(Drawable drawable)
        {
            this._statusBarTintView.SetBackground(drawable);
        }

        public void SetStatusBarAlpha(float alpha)
        {
            _statusBarTintView.Alpha = alpha;
        }

        public void SetNavigationBarTintResource(int res)
        {
            _navBarTintView.SetBackgroundResource(res);
        }

        public void SetNavigationBarTintDrawable(Drawable drawable)
        {
            _navBarTintView.SetBackground(drawable);
        }

        public void SetNavigationBarAlpha(float alpha)
        {
            _navBarTintView.Alpha = alpha;
        }

        public SystemBarConfig GetConfig()
        {
            return _config;
        }

        public bool IsStatusBarTintEnabled()
        {
            return this._statusBarTintEnabled;
        }

        public bool IsNavBarTintEnabled()
        {
            return _navBarTintEnabled;
        }

        private void SetupStatusBarView(Context context, ViewGroup decorViewGroup)
        {
            this._statusBarTintView = new View(context);

            // A full-width strip anchored to the top, exactly as tall as the status bar.
            var param = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, _config.GetStatusBarHeight())
            {
                Gravity = GravityFlags.Top
            };

            // When the navigation bar sits on the right, the strip stops short of it by the bar's
            // width so the two tint views do not overlap.
            if (!this._config.IsNavigationAtBottom())
            {
                param.RightMargin = _config.GetNavigationBarWidth();
            }

            _statusBarTintView.LayoutParameters = param;
            _statusBarTintView.SetBackgroundColor(new Color(DefaultTintColor));
            // Stays hidden until SetStatusBarTintEnabled(true).
            _statusBarTintView.Visibility = ViewStates.Gone;

            decorViewGroup.AddView(_statusBarTintView);
        }
        
        private void SetupNavBarView(Context context, ViewGroup decorViewGroup)
        {
            _navBarTintView = new View(context);

            FrameLayout.LayoutParams param;
            // At the bottom the view spans the width at the bar's height; on the right it spans
            // the height at the bar's width, matching IsNavigationAtBottom.
            if (this._config.IsNavigationAtBottom())
            {
                param = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                    _config.GetNavigationBarHeight())
                {
                    Gravity = GravityFlags.Bottom
                };
            }
            else
            {
                param = new FrameLayout.LayoutParams(this._config.GetNavigationBarWidth(), ViewGroup.LayoutParams.MatchParent)
                {
                    Gravity = GravityFlags.Right
                };
            }

            _navBarTintView.LayoutParameters = param;
            _navBarTintView.SetBackgroundColor(new Color(DefaultTintColor));
            _navBarTintView.Visibility = ViewStates.Gone;

            decorViewGroup.AddView(_navBarTintView);
        }

        // ReSharper disable once MemberCanBeInternal
        public class SystemBarConfig
        {
            /// <summary>
            /// Names of Android's own dimension resources, looked up at run time with GetIdentifier
            /// in the "android" package.
            /// </summary>
            private const string StatusBarHeightResName = "status_bar_height";
            private const string NavBarHeightResName = "navigation_bar_height";
            private const string NavBarHeightLandscapeResName = "navigation_bar_height_landscape";
            private const string NavBarWidthResName = "navigation_bar_width";
            private const string ShowNavBarResName = "config_showNavigationBar";
            
            private readonly int _statusBarHeight;
            private readonly int _actionBarHeight;
            private readonly bool _hasNavigationBar;
            private readonly int _navigationBarHeight;
            private readonly int _navigationBarWidth;
            private readonly bool _inPortrait;
            private readonly float _smallestWidthDp;
            
            public SystemBarConfig(Activity activity)
            {
                var resources = activity.Resources;
                _inPortrait = (resources.Configuration.Orientation == Orientation.Portrait);
                // _inPortrait is set first because GetNavigationBarHeight reads it to pick the
                // portrait or landscape resource.
                _smallestWidthDp = GetSmallestWidthDp(activity);
                _statusBarHeight = GetInternalDimensionSize(resources, StatusBarHeightResName);
                _actionBarHeight = GetActionBarHeight(activity);
                _navigationBarHeight = GetNavigationBarHeight(activity);
                _navigationBarWidth = GetNavigationBarWidth(activity);
                // Derived from the measured height, so it is true only when a positive height was
                // found.
                _hasNavigationBar = (_navigationBarHeight > 0);
            }
            
            private int GetActionBarHeight(Context context)
            {
                var tv = new TypedValue();
                context.Theme.ResolveAttribute(Android.Resource.Attribute.ActionBarSize, tv, true);
                // Converts the theme's action bar size attribute into pixels for the current
                // display metrics.
                return TypedValue.ComplexToDimensionPixelSize(tv.Data, context.Resources.DisplayMetrics);
            }
            
            private int GetNavigationBarHeight(Context context)
            {
                var resources = context.Resources;

                int result = 0;
                // Both navigation size methods go through hasNavBar, which returns false, so they
                // return 0.
                if (hasNavBar(context))
                {
                    string key;
                    if (_inPortrait)
                    {
                        key = NavBarHeightResName;
                    }
                    else
                    {
                        key = NavBarHeightLandscapeResName;
                    }
                    return GetInternalDimensionSize(resources, key);
                }
                return result;
            }
            
            private int GetNavigationBarWidth(Context context)
            {
                var resources = context.Resources;

                int result = 0;
                if (hasNavBar(context))
                {
                    return GetInternalDimensionSize(resources, NavBarWidthResName);
                }
                return result;
            }
            
            private bool hasNavBar(Context context)
            {
                return false;
            }
            
            private int GetInternalDimensionSize(Resources res, string key)
            {
                int result = 0;
                // GetIdentifier gives 0 for an unknown name, and the size then stays 0.
                int resourceId = res.GetIdentifier(key, "dimen", "android");
                if (resourceId > 0)
                {
                    result = res.GetDimensionPixelSize(resourceId);
                }
                return result;
            }
            
            private float GetSmallestWidthDp(Activity activity)
            {
                var metrics = new DisplayMetrics();
                
                activity.WindowManager.DefaultDisplay.GetRealMetrics(metrics);

                // Real pixel sizes divided by density give dp; for example 1080x1920 at density 3
                // gives 360x640, so the smallest width is 360.
                var widthDp = metrics.WidthPixels / metrics.Density;
                var heightDp = metrics.HeightPixels / metrics.Density;

                return (float) Math.Min(widthDp, heightDp);
            }

            /// <summary>
            /// Returns true if the system navigation bar is placed at the bottom of the screen.
            /// </summary>
            public bool IsNavigationAtBottom()
            {
                // A smallest width of at least 600dp, or portrait orientation, means the bar is at
                // the bottom; a 360dp screen in landscape gives false, so the bar is on the right.
                return (this._smallestWidthDp >= 600 || this._inPortrait);
            }

            /// <summary>
            /// Get the height of the system status bar.
            /// </summary>
            public int GetStatusBarHeight()
            {
                return this._statusBarHeight;
            }

            /// <summary>
            /// Get the height of the action bar.
            /// </summary>
            public int GetActionBarHeight()
            {
                return this._actionBarHeight;
            }

            /// <summary>
            /// Does this device have system navigation bar.
            /// </summary>
            public bool HasNavigtionBar()
            {
                return this._hasNavigationBar;
            }

            /// <summary>
            /// Get system navigation bar height if exists.
            /// </summary>
            /// <returns>If has system navigation bar returns its height, 0 otherwise.</returns>
            public int GetNavigationBarHeight()
            {
                return this._navigationBarHeight;
            }

            /// <summary>
            /// Get system navigation bar width if exists.
            /// </summary>
            /// <returns>If has system navigation bar returns its width, 0 otherwise.</returns>
            public int GetNavigationBarWidth()
            {
                return this._navigationBarWidth;
            }

            /// <summary>
            /// Get the layout inset for any system UI that appears at the top of the screen when window was set to fullscreen.
            /// </summary>
            /// <param name="withActionBar">Whether the window has an action bar.</param>
            // ReSharper disable once MemberCanBePrivate.Local
            public int GetPixelInsetTop(bool withActionBar)
            {
                // For example, a 72 px status bar plus a 168 px action bar gives an inset of 240
                // px; without the action bar the inset is 72.
                return this._statusBarHeight + (withActionBar ? _actionBarHeight : 0);
            }

            /// <summary>
            /// Get the layout inset for any system UI that appears at the bottom of the screen
            /// if system navigation bar placed at bottom when window was set to fullscreen otherwise 0.
            /// </summary>
            public int GetPixelInsetBottom()
            {
                // Mirrors GetPixelInsetRight, so at most one of the bottom and right insets is
                // non-zero.
                if (IsNavigationAtBottom())
                {
                    return _navigationBarHeight;
                }
                return 0;
            }

            /// <summary>
            /// Get the layout inset for any system UI that appears at the right of the screen
            /// if system navigation bar placed on right when window was set to fullscreen otherwise 0.
            /// </summary>
            public int GetPixelInsetRight()
            {
                if (!IsNavigationAtBottom())
                {
                    return _navigationBarWidth;
                }
                return 0;
            }
        }
    }
}
