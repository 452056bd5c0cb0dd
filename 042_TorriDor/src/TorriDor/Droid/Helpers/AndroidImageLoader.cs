/*
 * Shows an LPImage in an Android ImageView through Glide, after asking the core images module to
 * download it. Callers configure an instance with property initializers, through the Get factories
 * or ShowUserProfileImage, and then call Show. Show sets a placeholder, tags the view with a
 * per-request id and awaits the download. It then drops the load if a newer request has retagged
 * the view or the host is going away, and otherwise builds and starts the Glide request. A single
 * static translucent drawable serves as the default placeholder, and static hooks pass the
 * system's memory signals to Glide.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Request.Animation;
using Com.Bumptech.Glide.Request.Target;
using Com.Bumptech.Glide.Signature;
using HockeyApp.Android.Utils;
using Java.Lang;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Images;
using SyveTor.Images.Model;
using SyveTor.User;
using TorriDor.Droid.PushNotifications;
using TorriDor.Droid.Utils.Androidextensions;
using Exception = System.Exception;

namespace TorriDor.Droid.Helpers
{
    public class AndroidImageLoader
    {
        /// <summary>
        /// Id value that turns off tagging, so Show never checks after the download whether the
        /// view was reused.
        /// </summary>
        public const int UniqueImageView = -1;

        //Attributes
        public bool DownloadFirst { get; set; }
        public bool Animate { get; set; }
        public bool CenterCrop { get; set; }
        public Drawable PlaceHolderDrawable { get; set; }
        public LPImage Image { get; set; }
        public ImageView ImageView { get; set; }
        public Action<bool> PostResultAction { get; set; }
        /// <summary>
        /// Tag written on the view. 0 makes Show draw a random id, and UniqueImageView skips
        /// tagging.
        /// </summary>
        public long Id { get; set; }

        //private
        private static Drawable _colorDrawable;

        //Members
        private readonly Context _context;
        private readonly Fragment _fragment;
        private readonly RequestManager _requestManager;

        /// <summary>
        /// If the fragment is already detached, _requestManager stays null and Show on this
        /// instance does nothing.
        /// </summary>
        public AndroidImageLoader(Fragment fragment)
        {
            _fragment = fragment;
            if (!IsFinishing())
                _requestManager = Glide.With(fragment);
        }

        /// <summary>
        /// Same as the fragment constructor. Only _context is set here, and it is what IsFinishing
        /// and SaveAsFileAsync read.
        /// </summary>
        public AndroidImageLoader(Context context)
        {
            _context = context;
            if (!IsFinishing())
                _requestManager = Glide.With(context);
        }

        /// <summary>
        /// Returns true once a load has started, not when it ends. Otherwise it shows the static
        /// profile icon and returns false.
        /// </summary>
        public static bool ShowUserProfileImage(ImageView imageView)
        {
            var userImage = UserModule.Instance.UserProfileImage;

            if (userImage != null)
            {
                var imageLoader = new AndroidImageLoader(imageView.Context)
                {
                    Image = userImage,
                    ImageView = imageView,
                    Animate = false,
                    PlaceHolderDrawable = ContextCompat.GetDrawable(imageView.Context, Resource.Drawable.profile_icon)
                };
                imageLoader.Show();

                return true;
            }

            imageView.SetImageResource(Resource.Drawable.profile_icon);
            return false;
        }

        /// <summary>
        /// A loader of the image alone, to save it as a file.
        /// </summary>
        public static AndroidImageLoader Get(LPImage image)
        {
            return new AndroidImageLoader(Application.Context) { Image = image };
        }

        /// <summary>
        /// Copies the downloaded image to the app's cache folder under the name and gives its path.
        /// </summary>
        public System.Threading.Tasks.Task<string> SaveAsFileAsync(string fileName)
        {
            // Copies ImagePath, so the image must already be downloaded. It needs _context, so the
            // loader must come from the Context constructor. An existing file with the same name
            // is overwritten.
            return System.Threading.Tasks.Task.Run(() =>
            {
                var path = System.IO.Path.Combine(_context.CacheDir.AbsolutePath, fileName);
                System.IO.File.Copy(Image.ImagePath, path, true);
                return path;
            });
        }

        public static AndroidImageLoader Get(LPImage image, ImageView view)
        {
            // view.Context is a Context, so this resolves to the Context overload.
            return Get(image, view.Context, view);
        }

        public static AndroidImageLoader Get(LPImage image, Fragment fragment, ImageView imageView)
        {
            return new AndroidImageLoader(fragment)
            {
                Image = image,
                ImageView = imageView,
                Animate = true,
                PlaceHolderDrawable = GetPlaceHolderDrawable(imageView.Context)
            };
        }

        public static AndroidImageLoader Get(LPImage image, Context context, ImageView imageView)
        {
            return new AndroidImageLoader(context)
            {
                Image = image,
                ImageView = imageView,
                Animate = true,
                PlaceHolderDrawable = GetPlaceHolderDrawable(imageView.Context)
            };
        }

        static Drawable GetPlaceHolderDrawable(Context context)
        {
            // Built once, so the first caller's context decides the color.
            if (_colorDrawable == null)
            {
                var color = context.GetColor(Resource.Color.background_gray);
                // 0.3 * 255 = 76.5, which truncates to alpha 76 (about 30% opacity).
                color.A = (byte) (0.3 * 255);
                _colorDrawable = new ColorDrawable(color);
            }

            return _colorDrawable;
        }

        /// <summary>
        /// async void, so callers can't await it or catch its errors. Completion is reported only
        /// through PostResultAction.
        /// </summary>
        public async void Show()
        {
            if (Image == null || _requestManager == null) return;

            // Set before the download so the view doesn't keep showing its previous image while
            // waiting.
            if (Image.NeedToShowPlaceholder)
            {
                ImageView.SetImageResource(Resource.Drawable.product_avatar_image);
            }
            else if (PlaceHolderDrawable != null)
            {
                ImageView.SetImageDrawable(PlaceHolderDrawable);
            }

            // Id 0 becomes a random int, Id -1 leaves the view untagged, and any other Id is used
            // as is.
            var uniqueId = Id;

            if (uniqueId != UniqueImageView)
            {
                if (uniqueId == 0)
                    uniqueId = RandomMultiThread.GetRandomInt();

                ImageView.SetTag(Resource.Id.Image, uniqueId);
            }

            if (DownloadFirst)
                await ImagesModule.Instance.DownloadAsync(new[] { Image }, 1000);
            else
                await ImagesModule.Instance.DownloadAsync(new[] { Image }, 1000);

            // A later Show on the same view (a reused row, for example) stores a different tag.
            // This older request then returns instead of overwriting the newer image.
            if (uniqueId != UniqueImageView && (long) ImageView.GetTag(Resource.Id.Image) != uniqueId)
                return;

            // Checked again because the host may have been destroyed or detached during the await.
            if (IsFinishing())
                return;
            // An image the core keeps in its image cache has no file of its own; Glide loads it by
            // its address.
            var data = _requestManager.Load(string.IsNullOrEmpty(Image.FileName) ? Image.GetFullUrl() : Image.ImagePath);

            if (CenterCrop)
                data.CenterCrop();

            // Adds the image's signature string to Glide's cache key, so a different signature for
            // the same path or address is not served from cache.
            var ds = data.Signature(new StringSignature(Image.GetStringSignature()));

            if (!Animate)
                ds.DontAnimate();

            // Same placeholder choice as before the download, now given to Glide for the time it
            // is loading.
            if (Image.NeedToShowPlaceholder)
            {
                ds.Placeholder(Resource.Drawable.product_avatar_image);
            }
            else if (PlaceHolderDrawable != null)
            {
                ds.Placeholder(PlaceHolderDrawable);
            }

            if (PostResultAction != null)
                ds.Listener(new RequestListener(PostResultAction));

            ds.Into(ImageView);
        }

        /// <summary>
        /// True if the fragment is detached or the activity is destroyed (API 17+) or finishing
        /// (older APIs). A non-Activity context always gives false.
        /// </summary>
        bool IsFinishing()
        {
            if (_fragment != null && _fragment.IsDetached)
                return true;

            var activity = _context as Activity;
            if (activity != null)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
                    return activity.IsDestroyed;
                else
                    return activity.IsFinishing;
            }

            return false;
        }

        public static void OnLowMemory(Application application)
        {
            LpLogger.LOG_I("Called OnLowMemory");
            Glide.Get(Application.Context).ClearMemory();
        }

        public static void OnTrimMemory(Application application, TrimMemory level)
        {
            LpLogger.LOG_I($"Called OnTrimMemory level: {level}");
            // Forwards the level's integer value to Glide's own trimming.
            Glide.Get(application.ApplicationContext).TrimMemory((int)level);
        }
    }
}
