/*
 * Builds FFImageLoading load requests for LPImage objects and forwards cache maintenance to
 * FFImageLoading. The constructor configures the shared ImageService once. GetTaskParameter then
 * picks a remote URL or a local file as the source, keys the cache by the image signature, and
 * downsamples to the image width. It also attaches callbacks that mark the image done or failed,
 * report analytics and, on error, move the module to the next image server.
 */
using System;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Work;
using SyveTor.Core.Modules;
using SyveTor.Images.Model;
using SyveTor.Images.Utils;


namespace SyveTor.Images
{
    public interface IImageEngine
    {
        TaskParameter GetTaskParameter(LPImage image, LoadingPriority priority);
        void OnTrimMemory();
        Task ClearCache();
        Task DeleteImage(LPImage image);
    }

    public class ImageEngineImpl : IImageEngine
    {
        /// <summary>
        /// Configures the process-wide ImageService.Instance, so these settings apply to every load
        /// that goes through it, not only to loads made by this object.
        /// </summary>
        public ImageEngineImpl()
        {
            var configuration = new FFImageLoading.Config.Configuration
            {
                FadeAnimationForCachedImages = false,
                Logger = new ImageLogger()
            };
            ImageService.Instance.Initialize(configuration);
        }


        public TaskParameter GetTaskParameter(LPImage image, LoadingPriority priority)
        {
            return GetTaskParameter(image).WithPriority(priority);
        }
        

        private TaskParameter GetTaskParameter(LPImage image)
        {
            var imageService = ImageService.Instance;
            // A null image still gets a TaskParameter, a file load with a null path, so the same
            // callback chain is attached; the callbacks use image?. for that case.
            var taskParameter = (image != null ? NewMethod(image, imageService) : imageService.LoadFile((string)null));
            if (image != null)
            {
                // The cache key is ImageUrl plus width plus height, the same key DeleteImage later
                // uses to invalidate the entry.
                taskParameter.CacheKey(image.GetStringSignature());
                taskParameter.DownSample(image.Size.Width);
            }

            // TickCount is in milliseconds and is captured when the request is built, so
            // requestTime covers any queueing before the load runs.
            int startRequestTime = Environment.TickCount;
            return taskParameter.WithCache(FFImageLoading.Cache.CacheType.All)
                .Success((information, result) =>
                {
                    int requestTime = Environment.TickCount - startRequestTime;
                    image?.Downloaded();
                    // Analytics is sent only for LoadingResult.Disk; other results just mark the
                    // image downloaded.
                    if (result == LoadingResult.Disk)
                    {
                        string url = information.Path;
                        ImageAnalytics.DownloadSuccess(image, requestTime, url);
                    }
                })
                .Error(exception =>
                {
                    image?.Error();
                    ImageAnalytics.DownloadError(image, exception);
                    BaseModule<ImagesModule, ImagesModel>.Instance.SwitchImageServer();
                })
                .Retry(3, 5000);
        }

        /// <summary>
        /// A non-blank URL from GetFullUrl means a network load; otherwise the image is read from
        /// ImagePath in the cache directory.
        /// </summary>
        private static TaskParameter NewMethod(LPImage image, IImageService imageService)
        {
            TaskParameter taskParameter;
            var url = image.GetFullUrl();
            if (string.IsNullOrWhiteSpace(url))
            {
                taskParameter = imageService.LoadFile(image.ImagePath);
            }
            else
            {
                taskParameter = imageService.LoadUrl(url);
            }

            return taskParameter;
        }

        public void OnTrimMemory()
        {
            ImageService.Instance.InvalidateMemoryCache();
            // Forces a blocking collection of all generations right after the memory cache is
            // dropped, so the released bitmaps can actually be reclaimed.
            System.GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
        }

        public  async Task ClearCache()
        {
            await ImageService.Instance.InvalidateCacheAsync(FFImageLoading.Cache.CacheType.All);
        }

        public  Task DeleteImage(LPImage image)
        {
            // Invalidates the entry keyed by GetStringSignature in every FFImageLoading cache;
            // image must not be null.
            return ImageService.Instance.InvalidateCacheEntryAsync(image.GetStringSignature(), FFImageLoading.Cache.CacheType.All, true);
        }
    }

}
