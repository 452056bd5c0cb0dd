/*
 * Card-style version of a child-section view that inherits inflation and image loading from the
 * card container base. Setup finds the header label and image and applies the card style. Bind
 * then shows or hides the section's background image, colors the CardView background from the
 * customization or a default resource, and shows or hides the header text.
 */
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using TorriDor.Droid.Main.MainScreen.CardContainers;
using SyveTor.Core;
using Android.Widget;
using TorriDor.Droid.Base.Utils;
using Android.Views;
using Android.Support.V4.Content;

namespace TorriDor.Droid.Main.MainScreen.ChildSectionContainers
{
    public class ChildSectionViewContainer : CardViewContainer, IChildSectionViewContainer
    {
        public ChildSectionViewContainer() : base(Resource.Layout.customized_card_child_section)
        {
        }

        public override void Setup(ParentSectionCustomization customizationInfo)
        {
            Label = View.FindViewById<TextView>(Resource.Id.header);
            Image = View.FindViewById<ImageView>(Resource.Id.headerImage);
            // Unlike the other containers, the style is applied even when customizationInfo is
            // null.
            SetCardStyle(customizationInfo);
        }

        /// <summary>
        /// Unlike the item container, this Bind does not record the section id and only updates
        /// visuals.
        /// </summary>
        public void Bind(ChildSection subsection)
        {
            var childSectionCustomization = subsection.ChildSectionCustomization;
            if (childSectionCustomization.BackgroundImage != null)
            {
                Image.Visibility = ViewStates.Visible;
                ImageLoad(childSectionCustomization.BackgroundImage, null);
            }
            else
            {
                Image.Visibility = ViewStates.Gone;
            }
            // The color goes to the CardView's card background rather than the plain view
            // background, so the root view must be a CardView.
            if (childSectionCustomization.BackgroundColor != null)
                (View as Android.Support.V7.Widget.CardView).SetCardBackgroundColor((int)childSectionCustomization.BackgroundColor.GetColor());
            else
            {
                var backgroundColorCard = new Android.Graphics.Color(ContextCompat.GetColor(Label.Context, Resource.Color.cardChildSectionBackgroundColor));
                (View as Android.Support.V7.Widget.CardView).SetCardBackgroundColor(backgroundColorCard);
            }

            // An empty header hides the label and returns before NeedToShowHeader is consulted.
            if (string.IsNullOrEmpty(subsection.HeaderText))
            {
                Label.Visibility = ViewStates.Gone;
                return;
            }
            // If the header is not to be shown, the label is hidden.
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
