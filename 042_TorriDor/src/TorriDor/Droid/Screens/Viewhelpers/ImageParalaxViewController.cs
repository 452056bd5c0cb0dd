using System;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    /// <summary>
    /// A screen of an activity with a header image over its title and descriptions: finds the views
    /// in the activity's layout and fills them.
    /// </summary>
    public abstract class ImageParalaxViewController
    {
        protected readonly AppCompatActivity _activity;

        protected ImageParalaxViewController(AppCompatActivity activity)
        {
            _activity = activity;
            SetCustomIcon();
        }

        protected abstract void SetCustomIcon();

        public View FindViewById(int id) => _activity.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => _activity.FindViewById<T>(id);

        public void SetTitle(string title)
        {
            FindViewById<TextView>(Resource.Id.title_text).Text = title;
        }

        /// <summary>
        /// The descriptions are HTML; an empty one is hidden.
        /// </summary>
        public virtual void SetDescription(string topDescription, string bottomDescription = null)
        {
            SetHtml(FindViewById<TextView>(Resource.Id.tv_description_top), topDescription);
            SetHtml(FindViewById<TextView>(Resource.Id.tv_description_bottom), bottomDescription);
        }

        private static void SetHtml(TextView view, string html)
        {
            view.Visibility = string.IsNullOrEmpty(html) ? ViewStates.Gone : ViewStates.Visible;
            view.TextFormatted = Html.FromHtml(html ?? "");
        }

        /// <summary>
        /// The toolbar's navigation button: the given action, else back when isBack.
        /// </summary>
        public void SetUpNavigationButton(EventHandler onClick, string iconSymbol, bool isMenu, bool isBack, string title, bool isTransparent)
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            if (title != null)
            {
                toolbar.Title = title;
            }

            if (onClick != null)
            {
                toolbar.NavigationClick += (sender, args) => onClick(sender, args);
            }
            else if (isBack)
            {
                toolbar.NavigationClick += (sender, args) => _activity.OnBackPressed();
            }
        }
    }
}
