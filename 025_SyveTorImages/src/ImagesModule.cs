/*
 * Acts as the image module: it starts downloads through an IImageEngine and owns the disk cache
 * and the size provider. It also keeps the rotating image server list. Server lists arrive through
 * ProceedWithSyncResponse, are sorted by priority and stored in ImagesModel. Load errors come back
 * through SwitchImageServer to rotate the current server. Cache clearing and deletion go to both
 * the disk cache and the engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Images.Model;
using FFImageLoading;
using FFImageLoading.Work;


namespace SyveTor.Images
{
    public class ImagesModule : BaseModule<ImagesModule, ImagesModel>, ISyncHandler
    {
        private readonly IImageEngine _imageEngine;
        public ImagesCache DiskCache { get; }
        public IImageSizes ImageSizes { get; }

        public string CurrentImageServerUrl => Model.CurrentImageServer?.Url;

        public ImageServer CurrentImageServer => Model.CurrentImageServer;


        /// <summary>
        /// The default engine is ImageEngineImpl, whose constructor configures the shared
        /// ImageService.
        /// </summary>
        public ImagesModule(IImageSizes imageSizes) : this(imageSizes, new ImageEngineImpl())
        {
        }

        public ImagesModule(IImageSizes imageSizes, IImageEngine imageEngine)
        {
            _imageEngine = imageEngine;
            DiskCache = new ImagesCache();
            ImageSizes = imageSizes;
        }

        /// <summary>
        /// Starts each image that is not yet downloaded at highest priority, then waits for all of
        /// them. Each wait ends when the engine's success or error callback releases the image, or
        /// when the timeout in milliseconds passes.
        /// </summary>
        public async Task DownloadAsync(IEnumerable<LPImage> images, int timeOutWaitBackgroundDownload)
        {
            if (Engine.Instance.Platform.NoInternetConnection)
            {
                LpLogger.LOG_I("[Images] DownloadAsync no internet connection");
                return;
            }

            int count = 0;
            var taskList = new List<Task>();
            foreach (var image in images)
            {
                // Null images and images already in the Downloaded state are skipped and not
                // counted.
                if (image != null && image.State != LpImageState.Downloaded)
                {
                    InitializeDownloadImage(image, LoadingPriority.Highest).Preload();
                    Task waitTask = image.WaitDownloadAsync(timeOutWaitBackgroundDownload);
                    taskList.Add(waitTask);
                    count++;
                }
            }
            // The timeout only logs a warning in WaitDownloadAsync, so this await completes
            // without throwing on slow images.
            await Task.WhenAll(taskList);

            LpLogger.LOG_D($"[Images] awaited {count} images");
        }

        /// <summary>
        /// Starts a lowest-priority, fire-and-forget download for every image with a URL, then logs
        /// counts without waiting.
        /// </summary>
        public void Download(IEnumerable<LPImage> images)
        {
            if (Engine.Instance.Platform.NoInternetConnection)
            {
                LpLogger.LOG_I("[Images] No internet connection to download images in backgrounf");
                return;
            }
            var totalNumberOfImages = 0;
            var numberOfNotDownloadedImages = 0;
            var numberOfDownloadedImages = 0;
            foreach (var image in images)
            {
                if (image != null && !String.IsNullOrEmpty(image.ImageUrl))
                {
                    totalNumberOfImages++;
                    InitializeDownloadImage(image, LoadingPriority.Lowest).DownloadOnly();

                    // Checked right after the download is queued, so it counts images already in
                    // the Downloaded state or holding a FileName, not this call's results.
                    if (image.IsDownloaded())
                    {
                        numberOfDownloadedImages++;
                    }
                    else
                    {
                        numberOfNotDownloadedImages++;
                    }
                }
            }
            LpLogger.LOG_I($"[Images] Total number of images: {totalNumberOfImages} ");
            LpLogger.LOG_I($"[Images] Number of     DOWNLOADED images: {numberOfDownloadedImages} ");
            LpLogger.LOG_I($"[Images] Number of NOT DOWNLOADED images (starting to download them in background): {numberOfNotDownloadedImages} ");
        }

        public void DeleteUnusedImages()
        {
            LpLogger.LOG_W("[Images] Deleting unused images (Warning: this method may not be 100% implemented)");
            Engine.Instance.CacheController.GetFiles("");
        }

        public TaskParameter InitializeDownloadImage(LPImage image, LoadingPriority priority)
        {
            return _imageEngine.GetTaskParameter(image, priority);
        }

        /// <summary>
        /// Moves to the next server in list order, wrapping to the first. Example: with 3 servers
        /// and current at index 2, nextIndex is 0; at index 0 it is 1.
        /// </summary>
        public void SwitchImageServer()
        {
            int index = Model.ImageServers.IndexOf(Model.CurrentImageServer);

            int nextIndex = index + 1 < Model.ImageServers.Count ? index + 1 : 0;

            SetCurrentImageServer(nextIndex);
            if (Model.ImageServers.Count > nextIndex)
            {
                LpLogger.LOG_I($"Switch ImageServer from {Model.ImageServers[index]} to {Model.ImageServers[nextIndex]}");
            }
        }

        public void SetCurrentImageServer(int index)
        {
            // With an empty list the current server is left unchanged.
            if (Model.ImageServers.Count > 0)
            {
                Model.CurrentImageServer = Model.ImageServers[index];
            }
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // do nithing
        }

        /// <summary>
        /// Servers are sorted highest priority first. The stored list is replaced only when there
        /// is no current server or the contents differ, using ImageServer equality on Url and
        /// Priority. After a replacement, the first (highest priority) server becomes current and
        /// the model is saved.
        /// </summary>
        public void ProceedWithSyncResponse(XElement element)
        {
            List<ImageServer> imageServers = ParseImageServers(element);
            if (imageServers != null)
            {
                imageServers.Sort();
                if (Model.CurrentImageServer == null || !Model.ImageServers.SequenceEqual(imageServers))
                {
                    Model.ImageServers.Clear();
                    Model.ImageServers.AddRange(imageServers);

                    SetCurrentImageServer(0);
                    if (Model.ImageServers.Count > 0)
                    {
                        LpLogger.LOG_I($"List of image servers was changed, and chose {Model.ImageServers[0]}");
                    }

                    Save();
                }
            }
        }

        private List<ImageServer> ParseImageServers(XElement rootElement)
        {
            // The priority text is parsed with Convert.ToInt32, which throws on non-numeric text.
            return rootElement.GetElementsList("image-servers", "image-server").Select(element => new ImageServer(
                element.GetAttributeValue("url"), Convert.ToInt32(element.GetAttributeValue("priority")))).ToList();
        }

        /// <summary>
        /// The disk files are deleted before the engine caches are invalidated.
        /// </summary>
        public async Task ClearCache()
        {
            DiskCache.DeleteAllImages();

            await _imageEngine.ClearCache();

        }

        /// <summary>
        /// Removes the cached file and resets the image state, then returns the engine's
        /// invalidation task.
        /// </summary>
        public Task DeleteImage(LPImage image)
        {
            DiskCache.DeleteImage(image);
            return _imageEngine.DeleteImage(image);
        }

        public void OnTrimMemory()
        {
            _imageEngine.OnTrimMemory();
        }
    }
}
