/*
 * Represents one image to be loaded: its source URL, target size, cache file and download state.
 * The engine's callbacks call Downloaded or Error, which set State and release a one-slot
 * semaphore. WaitDownloadAsync blocks on that semaphore, which is how ImagesModule.DownloadAsync
 * waits for batches. GetFullUrl builds the request against the module's current image server
 * unless the image uses a direct URL.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;

namespace SyveTor.Images.Model
{
    public enum LpImageState
    {
        Undefined = 0,          // Картинка не заполнена URL
        CheckUpdate = 1,        // Необходимо проверить изменилась ли картинка или нет
        Downloading = 2,        // Картинка Скачивается
        Downloaded = 3,         // Картинка Скачана
        Error = 4               // Ошибка скачивания картинки
    }

    [Serializable]
    public class LPImage
    {
        public readonly string ImageUrlType; // image-file-resource или image-file-resource-preview 
        public readonly ImageSize Size;
        public readonly string ImageUrl;
        private string _imagePath = "";
        /// <summary>
        /// Computed once from the cache directory and FileName, then kept, so later changes to
        /// FileName do not change the path.
        /// </summary>
        public string ImagePath
        {
            get
            {
                if (string.IsNullOrEmpty(_imagePath))
                {
                    _imagePath = Path.Combine(Engine.Instance.CacheController.Directory, FileName);
                }

                return _imagePath;
            }
        }

        /** Direct Url flags the LPImage to NOT use the current image server but to take the image directly
         * from the provided Url.
         */
        public bool DirectUrl => string.IsNullOrEmpty(ImageUrlType);

        /// <summary>
        /// Write-only; the stored value is not read anywhere in this class.
        /// </summary>
        public string ModifiedData { set => _modifiedData = value; }

        /// <summary>
        /// Not serialized, so a deserialized image starts as Undefined.
        /// </summary>
        [NonSerialized]
        public LpImageState State = LpImageState.Undefined;

        [NonSerialized]
        private SemaphoreSlim _downloadLock;

        private string _modifiedData;

        public bool NeedToShowPlaceholder { get; set; }
        public string FileName { get; set; }


        /// <summary>
        /// Created lazily with 0 free slots and a maximum of 1, so a wait blocks until Downloaded
        /// or Error releases it; this also covers deserialized images, whose field is null.
        /// </summary>
        private SemaphoreSlim DownloadLock => _downloadLock ?? (_downloadLock = new SemaphoreSlim(0, 1));

        /// <summary>
        /// A non-blank FileName counts as downloaded even if State says otherwise.
        /// </summary>
        public bool IsDownloaded()
        {
            return State == LpImageState.Downloaded || !string.IsNullOrWhiteSpace(FileName);
        }

        /// <summary>
        /// A null imageUrl leaves ImageUrl null. FileName is not set here.
        /// </summary>
        public LPImage(ImageSize size, string imageUrl, string imageUrlType)
        {
            ImageUrlType = imageUrlType;
            Size = size;

            // avengers-520x695.jpg&amp;w=180&amp;h=248 work incorrectly
            // because next we send to url this string like ....jpg&amp;...
            if (imageUrl != null) { ImageUrl = imageUrl.Replace("amp;", "&"); }
        }

        public override string ToString()
        {
            string tag = " (" + Size.Width + "x" + Size.Height + ")";
            string str = ImageUrl + tag;

            return str;
        }

        /// <summary>
        /// Plain concatenation; for example, ImageUrl "a.jpg" at 180x248 gives "a.jpg180248".
        /// </summary>
        public string GetStringSignature()
        {
            return ImageUrl + Size.Width + Size.Height;
        }

        /// <summary>
        /// Example: with server Url S, ImageUrl "x.jpg", size 180x248 and type "p", the result is
        /// "S?x.jpg&amp;width=180&amp;height=248&amp;type=p".
        /// </summary>
        public string GetFullUrl()
        {
            // Read before the DirectUrl check, so the module instance is used even for direct
            // URLs.
            ImageServer currentImageServer = BaseModule<ImagesModule, ImagesModel>.Instance.CurrentImageServer;

            // if DIRECT_URL we don`t need any extra URL manipulation
            if (DirectUrl) return ImageUrl;

            string url = "?" + ImageUrl + $"&width={Size.Width}" + $"&height={Size.Height}";
            var type = ImageUrlType;
            if (!string.IsNullOrEmpty(type)) url += "&type=" + type;

            return currentImageServer.Url + url;
        }

        /// <summary>
        /// The returned task is not awaited, so removal finishes in the background.
        /// </summary>
        public void Remove()
        {
            BaseModule<ImagesModule, ImagesModel>.Instance.DeleteImage(this);
        }

        /// <summary>
        /// The timeout is in milliseconds; on timeout it only logs, so the caller continues as if
        /// finished.
        /// </summary>
        public async Task WaitDownloadAsync(int timeOutWaitBackgroundDownload)
        {
            if (!await DownloadLock.WaitAsync(timeOutWaitBackgroundDownload))
            {
                LpLogger.LOG_W($"LPImage.WaitDownloadAsync(): Image wait async was timeout (image URL and size: {this})");
            }
        }

        public void Downloaded()
        {
            // Releasing only when no slot is free keeps the count within the maximum of 1, since
            // releasing past the maximum throws.
            if (DownloadLock.CurrentCount < 1)
                DownloadLock.Release();
            State = LpImageState.Downloaded;
        }

        public void Error()
        {
            if (DownloadLock.CurrentCount < 1)
                DownloadLock.Release();
            State = LpImageState.Error;
        }
    }
}
