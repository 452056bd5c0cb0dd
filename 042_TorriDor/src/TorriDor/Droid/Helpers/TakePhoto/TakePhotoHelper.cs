/*
 * Base for getting an image either from the camera or by picking one through a chooser. Subclasses
 * supply the two request codes and start the activities. ResultFromActivity routes results back. A
 * picked image is decoded in two passes, first to read its size and then subsampled toward
 * MaxNeedImageSize, and the result goes to the callback set by SetCallBacks. DetachCallBacks
 * clears that callback and the context. A load still in progress then stops after its first pass.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Java.IO;
using SyveTor.Core.Logger;
using SyveTor.Core.Texts;

namespace TorriDor.Droid.Helpers.TakePhoto
{
    public abstract class TakePhotoHelper
    {
        protected abstract int CapturePhotoRequestCode { get; }
        protected abstract int TakePhotoRequestCode { get; }

        public File FilePath;
        public int MaxNeedImageSize{ get; set; } 

        private Action<Bitmap> _imageLoaded;
        protected Context Context;

        public abstract void TakePhoto();
        public abstract void StartCamera();

        protected void SetContext(Context context)
        {
            Context = context;
        }

        public void SetCallBacks(Action<Bitmap> imageLoaded)
        {
            _imageLoaded = imageLoaded;
        }

        public virtual void DetachCallBacks()
        {
            _imageLoaded = null;
            Context = null;
        }

        protected Intent GetIntentTakePicture()
        {
            Intent intent = new Intent();
            intent.SetAction(Intent.ActionGetContent);
            intent.SetType("image/*");
            return Intent.CreateChooser(intent, I18N.SELECT_PICTURE);
        }


        public bool ResultFromActivity(int requestCode, Android.App.Result resultCode, Intent data)
        {
            // A successful capture only reports true; no bitmap is decoded on this path.
            if (requestCode == CapturePhotoRequestCode && resultCode == Result.Ok)
            {
                return true;
            }
            if (requestCode == TakePhotoRequestCode  && resultCode == Result.Ok && data != null)
            {
                if (ReadStreamFromUri(data))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// ReadBitmapFromStream is async void, so this try only catches errors thrown before its
        /// first await. True means the load started, not that a bitmap was delivered.
        /// </summary>
        private bool ReadStreamFromUri(Intent data)
        {
            Android.Net.Uri uri = data.Data;
            try
            {
                ReadBitmapFromStream(uri);
                return true;
            }
            catch {}
            return false;
        }

        private async void ReadBitmapFromStream(Android.Net.Uri uri)
        {

            // With InJustDecodeBounds, only OutWidth and OutHeight are filled and no pixels are
            // allocated.
            var decodeBoundsOptions = new BitmapFactory.Options {InJustDecodeBounds = true};

            try
            {
                using (var inputStream = Context.ContentResolver.OpenInputStream(uri))
                {
                    await BitmapFactory.DecodeStreamAsync(inputStream, null, decodeBoundsOptions);
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                LpLogger.LOG_E("Can't first load photo", ex);
                return;
            }
            catch (Java.IO.FileNotFoundException ex)
            {
                LpLogger.LOG_E("Can't first load photo", ex);
                return;
            }

            int insamplesize = CalculateInSampleSize(decodeBoundsOptions, MaxNeedImageSize, MaxNeedImageSize);
            var finalResizingOptions = new BitmapFactory.Options {InSampleSize = insamplesize};

            Bitmap resizedBitmap;

            // Context may have been cleared by DetachCallBacks while the first decode was awaited.
            if (Context == null)
                return;

            try
            {
                // The stream is reopened because the bounds pass has already consumed the first
                // one.
                using (var inputStream = Context.ContentResolver.OpenInputStream(uri))
                {
                    resizedBitmap = await BitmapFactory.DecodeStreamAsync(inputStream, null, finalResizingOptions);
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                LpLogger.LOG_E("Can't second load photo", ex);
                return;
            }
            catch (Java.IO.FileNotFoundException ex)
            {
                LpLogger.LOG_E("Can't second load photo", ex);
                return;
            }

            if (_imageLoaded != null)
                    _imageLoaded(resizedBitmap);
      }

        /// <summary>
        /// Finds the largest power of two that keeps both halved dimensions above the required
        /// size. For example, a 4000x3000 image with 1000x1000 required gives halves of 2000x1500.
        /// At 1 both exceed 1000, so the value becomes 2. Then 2000/2 = 1000 is not greater, so the
        /// result is 2, and the decode yields 2000x1500.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;

            // Images already within both limits keep a sample size of 1, meaning full resolution.
            if (height > reqHeight || width > reqWidth) {

                var halfHeight = height / 2;
                var halfWidth = width / 2;
              
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }
    }
}
