/*
 * Extension helpers for activities and views: lifecycle checks, screen and window sizes, a
 * shared-element transition length, fragment enumeration, keyboard hiding and a brief background
 * flash. Each screen-size method reads the default display's metrics into a fresh DisplayMetrics.
 * The usable-height method goes through the window rectangle helper instead. The typed fragment
 * queries filter the untyped Fragments sequence, so they share its order and depth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Transitions;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using SyveTor.Core.Utils;
using Activity = Android.App.Activity;
using Fragment = AndroidX.Fragment.App.Fragment;
using Transition = Android.Transitions.Transition;
using View = Android.Views.View;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static class ActivityExtensions
    {
        /// <summary>
        /// A null activity counts as destroyed. From API 17 the platform flag is used; on older
        /// versions a finishing activity is treated as destroyed.
        /// </summary>
        public static bool IsDestroyed(this Activity activity)
        {
            if (activity == null)
            {
                return true;
            }

            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
            {
                return activity.IsDestroyed;
            }

            return activity.IsFinishing;
        }

        public static Rect GetWindowRect(this Activity activity)
        {
            var rect = new Rect();
            // With no activity or window the rectangle stays empty, so callers get a width and
            // height of zero.
            activity?.Window?.DecorView.GetWindowVisibleDisplayFrame(rect);
            return rect;
        }

        public static int GetScreenHeightPx(this Activity activity)
        {
            var displayMetrics = new DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            return displayMetrics.HeightPixels;
        }

        public static float GetScreenHeightDp(this Activity activity)
        {
            var displayMetrics = new DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            // Converts pixels to density-independent units: for example, 1920 px at density 3.0
            // gives 640 dp.
            return displayMetrics.HeightPixels / displayMetrics.Density;
        }

        public static int GetScreenWidthPx(this Activity activity)
        {
            var displayMetrics = new DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            return displayMetrics.WidthPixels;
        }

        public static int GetUsableScreenHeightPx(this Activity activity)
        {
            // The visible display frame already excludes the status bar, so its height is the
            // space the content can use.
            return activity.GetWindowRect().Height();
        }

        public static void SetCustomTransitionTime(this Activity activity)
        {
            var changeBounds = new ChangeBounds();
            // When this activity enters, shared elements move and resize over 300 ms.
            changeBounds.SetDuration(300L);
            activity.Window.SharedElementEnterTransition = changeBounds;
        }

        public static IEnumerable<T> VisibleFragments<T>(this AppCompatActivity activity)
        {
            // Only fragments that are both visible and of type T are kept.
            return activity.Fragments().Where(item => item.IsVisible && item is T).Select((item, index) => item.Cast<T>());
        }

        public static IEnumerable<T> Fragments<T>(this AppCompatActivity activity)
        {
            return activity.Fragments().Where(item => item is T).Select((item, index) => item.Cast<T>());
        }

        /// <summary>
        /// Lazily yields each added top-level fragment, followed at once by its direct children.
        /// Grandchildren are not visited, and a child is skipped only when it is null, not when it
        /// is not added.
        /// </summary>
        public static IEnumerable<Fragment> Fragments(this AppCompatActivity activity)
        {
            // With no activity, fragment manager or fragment list, the sequence is empty.
            if (activity?.SupportFragmentManager?.Fragments == null)
            {
                yield break;
            }

            foreach (var fragment in activity.SupportFragmentManager.Fragments)
            {
                if (fragment is {IsAdded: true})
                {
                    yield return fragment;
                    if (fragment.ChildFragmentManager?.Fragments != null)
                    {
                        foreach (var childFragment in fragment.ChildFragmentManager.Fragments)
                        {
                            if (childFragment != null)
                            {
                                yield return childFragment;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the keyboard of the activity the view is shown in.
        /// </summary>
        public static void HideSoftKeyboard(this View view)
        {
            (view.Context as Activity)?.HideSoftKeyboard();
        }

        /// <summary>
        /// Points the view out: its background takes the colour for a moment.
        /// </summary>
        public static void Flash(this View view, Color color)
        {
            view.SetBackgroundColor(color);
            // After 500 ms the background becomes transparent, not whatever it was before the
            // call.
            view.PostDelayed(() => view.SetBackgroundColor(Color.Transparent), 500);
        }

        public static void HideSoftKeyboard(this Activity activity)
        {
            // Errors are caught and ignored, so hiding the keyboard does not throw to the caller.
            try
            {
                var inputManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                var currentFocus = activity.CurrentFocus;
                // When nothing has focus, a new view is created so the calls below still have a
                // view to work on.
                currentFocus ??= new View(activity);
                currentFocus.ClearFocus();
                inputManager?.HideSoftInputFromWindow(currentFocus.WindowToken, 0);
            }
            catch (Exception e)
            {
                // ignored
            }
        }
    }
}
