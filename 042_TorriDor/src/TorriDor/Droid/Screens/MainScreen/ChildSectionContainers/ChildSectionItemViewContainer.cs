/*
 * Inflates and binds one child-section tile used inside the child-section slideshow. Inflate must
 * run first: it creates the view, finds the header and header image, and hooks a click that
 * reports the bound section id to the backend. Bind later records that id and applies the
 * section's background image or color and its header, reusing the same views for each section it
 * is given.
 */
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using TorriDor.Droid.Base.Utils;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.UI;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Main.MainScreen.CardContainers;
using TorriDor.Droid.Utils.Androidextensions;
using Newtonsoft.Json;

namespace TorriDor.Droid.Main.MainScreen.ChildSectionContainers
{
    public class ChildSectionItemViewContainer : IChildSectionViewContainer
    {
        public View View { get; private set; }
        public TextView Label { get; private set; }
        public ImageView Image { get; private set; }

        /// <summary>
        /// Zero means no section has been bound yet, and the click handler relies on this to ignore
        /// taps before Bind.
        /// </summary>
        private int _sectionId;
        private int _layoutId;

        public ChildSectionItemViewContainer()
        {
            _layoutId = Resource.Layout.page_child_subsection;
        }

        public View Inflate(ViewGroup parent, LpRect rect)
        {
            View = CardViewContainer.Inflate(_layoutId, parent, rect);
            Label = View.FindViewById<TextView>(Resource.Id.header);
            Image = View.FindViewById<ImageView>(Resource.Id.headerImage);

            // The handler reads _sectionId at click time, not at inflate time, so a recycled view
            // reports whichever section was bound last.
            View.Click += (sender, args) =>
            {
                if (_sectionId == 0)
                {
                    LpLogger.LOG_W("On clicked child section without bind");
                    return;
                }
                LpBackend.Instance.OnClickedSection(_sectionId);
            };
            return View;
        }

        public void Bind(ChildSection subsection)
        {
           // The id is stored first, so clicks resolve to this section even when the method
           // returns early for an empty header.
           _sectionId = subsection.Id;
            var childSectionCustomization = subsection.ChildSectionCustomization;
            // Both branches set visibility explicitly, so a reused view never keeps the previous
            // section's image state.
            if (childSectionCustomization.BackgroundImage != null)
            {
                Image.Visibility = ViewStates.Visible;
                var imageLoader = AndroidImageLoader.Get(childSectionCustomization.BackgroundImage, Image);
                imageLoader.Animate = false;
                imageLoader.Id = -1;
                imageLoader.Show();
            }
            else
            {
                Image.Visibility = ViewStates.Gone;
            }
            // Without a custom color the view falls back to the child-section background color
            // resource, which also resets a reused view.
            if(childSectionCustomization.BackgroundColor != null)
                View.SetBackgroundColor(childSectionCustomization.BackgroundColor.GetColor());
            else
                View.SetBackgroundColor(Label.Context.GetColorEx(Resource.Color.cardChildSectionBackgroundColor));

            // An empty header hides the label and skips the header color logic entirely, whatever
            // NeedToShowHeader says.
            if (string.IsNullOrEmpty(subsection.HeaderText))
            {
                Label.Visibility = ViewStates.Gone;
                return;
            }
            // When NeedToShowHeader is false the label is hidden, so a recycled view
            // does not carry over a previous header.
            if (childSectionCustomization.NeedToShowHeader)
            {
                Label.Visibility = ViewStates.Visible;
                Label.Text = subsection.HeaderText;
                if (childSectionCustomization.HeaderColor != null)
                    Label.SetTextColor(childSectionCustomization.HeaderColor.GetColor());
                else
                {
                    var headerColor = new Android.Graphics.Color(ContextCompat.GetColor(Label.Context, Resource.Color.childSectionHeaderColor));
                    Label.SetTextColor(headerColor);
                }
            }
            else
            {
                Label.Visibility = ViewStates.Gone;
            }
        }
    }
}
