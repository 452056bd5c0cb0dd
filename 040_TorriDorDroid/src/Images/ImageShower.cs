using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using SyveTor.Images;

namespace TorriDor.Droid.Images
{
    public static class ImageShower
    {
        /// <summary>
        /// The file name the user module reads the profile image from.
        /// </summary>
        private const string UserProfileImageFileName = "UserImage.jpeg";

        /// <summary>
        /// Saves the app's profile placeholder as the user's profile image, so the profile shows
        /// it until the user picks a photo.
        /// </summary>
        public static void SaveUserProflePlaceHolder(Context context)
        {
            var bitmap = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.user_profile_placeholder);
            using (var stream = new MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                ImagesModule.Instance.DiskCache.SaveImage(UserProfileImageFileName, stream.ToArray());
            }
        }

        /// <summary>
        /// Shows an encoded image (a drawn QR code) in the view.
        /// </summary>
        public static void ShowInto(Context context, byte[] image, ImageView imageView)
        {
            imageView.SetImageBitmap(BitmapFactory.DecodeByteArray(image, 0, image.Length));
        }
    }
}
