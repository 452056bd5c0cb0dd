/*
 * Feeds the big slideshow's horizontal list with one full-size, center-cropped image view per
 * image. The owner sets the list through UpdateImages, which replaces the reference and redraws
 * everything. Binding then asks the image loader to show the image at that position.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Images.Model;
using TorriDor.Droid.Helpers;
using System.Collections.Generic;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    public class BigSlideShowSectionAdapter : RecyclerView.Adapter
    {
        public IList<LPImage> Images { get; private set; }

        /// <summary>
        /// Ids come from the hash of each image's string signature, so with stable ids on, the same
        /// image keeps its id across updates.
        /// </summary>
        public override long GetItemId(int position)
        {
            return Images[position].GetStringSignature().GetHashCode();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder.ItemView is ImageView image)) return;
            if (Images.Count <= position) return;
            AndroidImageLoader.Get(Images[position], image).Show();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {   
            var imageView = new ImageView(parent.Context);
            imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
            // A value of -1 for both sizes is MATCH_PARENT, so each page fills the list.
            imageView.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
            return new ImageViewHolder(imageView);
        }

        public override int ItemCount => Images.Count;

        public void UpdateImages(IList<LPImage> images)
        {
            Images = images;
            NotifyDataSetChanged();
        }

        class ImageViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// JNI constructor that Xamarin uses when it must wrap an existing Java object.
            /// </summary>
            public ImageViewHolder(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public ImageViewHolder(View itemView) : base(itemView)
            {
            }
        }
    }
}
