/*
 * Gives the section rows their shared layout choice and header handling. GetLayoutId maps a style
 * to a layout, and that layout must match the holder the adapter creates for the same style.
 * SetSectionHeader, SetSectionSize and BindHeaderText read the Section property, so a subclass has
 * to set it before calling them.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    /// <summary>
    /// A parent section's row of the main screen: its header and its size from the content
    /// module's layout of the section.
    /// </summary>
    public abstract class SectionViewHolder : MainScreenViewHolder
    {
        protected SectionViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected SectionViewHolder(View itemView) : base(itemView) { }

        public ParentSection Section { get; protected set; }

        public static int GetLayoutId(ParentSectionCustomization.SectionStyles sectionStyle)
        {
            switch (sectionStyle)
            {
                // Only the two slideshow styles have their own layouts; every other style, sliders
                // and lists included, uses the default one.
                case ParentSectionCustomization.SectionStyles.BigSlideshow:
                    return Resource.Layout.section_big_slideshow;
                case ParentSectionCustomization.SectionStyles.ChildSectionsSlideshow:
                    return Resource.Layout.section_child_sections_slideshow;
                default:
                    return Resource.Layout.section_default;
            }
        }

        /// <summary>
        /// Shows the header when the section asks for it and adds its height to headerSize.
        /// </summary>
        protected void SetSectionHeader(ref float headerSize)
        {
            var header = ItemView.FindViewById<TextView>(Resource.Id.header);
            if (header == null)
            {
                // A layout without a header view leaves headerSize as it was.
                return;
            }

            header.Visibility = Section.NeedToShowHeader() ? ViewStates.Visible : ViewStates.Gone;
            if (header.Visibility == ViewStates.Visible)
            {
                // This is the view's current height, which is 0 before it is laid out.
                headerSize += header.Height;
            }
        }

        protected void SetSectionSize(float headerSize)
        {
            var rect = ContentModule.Instance.Controller?.GetSectionRect(Section, headerSize);
            if (rect != null && ItemView.LayoutParameters != null)
            {
                // The height is set only when the controller returns a rect and the row has layout
                // parameters. It is truncated: 240.8 becomes 240.
                ItemView.LayoutParameters.Height = (int) rect.Height;
            }
        }

        protected void BindHeaderText()
        {
            var header = ItemView.FindViewById<TextView>(Resource.Id.header);
            if (header != null)
            {
                header.Text = Section.HeaderText;
            }
        }
    }
}
