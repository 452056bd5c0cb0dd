// Stand-in for FFImageLoading (the image loading and caching library): the members the portable core calls.
// ImageService loads an image from a URL (with retries) or a file, keeps it in a memory cache and a disk
// cache folder, and reports the result to the load's Success or Error callback. No decoding or drawing.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using FFImageLoading.Exceptions;
using FFImageLoading.Work;

namespace FFImageLoading.Helpers
{
    public interface IMiniLogger
    {
        void Debug(string message);
        void Error(string errorMessage);
        void Error(string errorMessage, Exception ex);
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType { Memory, Disk, All, None }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public bool FadeAnimationForCachedImages { get; set; } = true;
        public Helpers.IMiniLogger Logger { get; set; }
        public string DiskCachePath { get; set; } = Path.Combine(Path.GetTempPath(), "FFImageLoading");
    }
}

namespace FFImageLoading.Exceptions
{
    public class DownloadHttpStatusCodeException : Exception
    {
        public HttpStatusCode HttpStatusCode { get; }

        public DownloadHttpStatusCodeException(HttpStatusCode httpStatusCode)
            : base($"Download failed with status code {(int)httpStatusCode} {httpStatusCode}")
        {
            HttpStatusCode = httpStatusCode;
        }
    }

    public class DownloadAggregateException : AggregateException
    {
        public DownloadAggregateException(IEnumerable<Exception> innerExceptions) : base(innerExceptions)
        {
        }
    }
}

namespace FFImageLoading.Work
{
    public enum LoadingPriority { Lowest = -6, Low = -3, Normal = 0, High = 3, Highest = 6 }

    public enum LoadingResult { MemoryCache, DiskCache, Internet, Disk }

    public enum ImageSource { Filepath, Url }

    public class ImageInformation
    {
        public string Path { get; internal set; }
        public string CacheKey { get; internal set; }
    }

    public class TaskParameter
    {
        internal TaskParameter(ImageService service, ImageSource source, string path)
        {
            Service = service;
            Source = source;
            Path = path;
        }

        internal ImageService Service { get; }
        public ImageSource Source { get; }
        public string Path { get; }
        public string CustomCacheKey { get; private set; }
        public LoadingPriority Priority { get; private set; } = LoadingPriority.Normal;
        public CacheType CacheType { get; private set; } = CacheType.All;
        public int DownSampleWidth { get; private set; }
        public int RetryCount { get; private set; }
        public int RetryDelayInMs { get; private set; }
        internal Action<ImageInformation, LoadingResult> OnSuccess { get; private set; }
        internal Action<Exception> OnError { get; private set; }

        /// <summary>
        /// The priority is kept but nothing reads it, so each load starts at once; the library
        /// queues loads and runs the higher priorities first.
        /// </summary>
        public TaskParameter WithPriority(LoadingPriority priority) { Priority = priority; return this; }
        public TaskParameter CacheKey(string key) { CustomCacheKey = key; return this; }
        /// <summary>
        /// The width is kept but nothing reads it, so no image is scaled; the library decodes the
        /// image down to this width.
        /// </summary>
        public TaskParameter DownSample(int width = 0) { DownSampleWidth = width; return this; }
        public TaskParameter WithCache(CacheType cacheType) { CacheType = cacheType; return this; }
        public TaskParameter Success(Action<ImageInformation, LoadingResult> action) { OnSuccess = action; return this; }
        public TaskParameter Error(Action<Exception> action) { OnError = action; return this; }
        public TaskParameter Retry(int retryCount, int millisecondDelay) { RetryCount = retryCount; RetryDelayInMs = millisecondDelay; return this; }
    }
}

namespace FFImageLoading
{
    public interface IImageService
    {
        TaskParameter LoadFile(string filepath);
        TaskParameter LoadUrl(string url);
    }

    public static class TaskParameterExtensions
    {
        /// <summary>Loads the image into the memory cache (and the disk cache for a URL), in the background.</summary>
        public static void Preload(this TaskParameter parameters) => _ = parameters.Service.RunAsync(parameters, true);

        /// <summary>Downloads the image into the disk cache only, in the background.</summary>
        public static void DownloadOnly(this TaskParameter parameters) => _ = parameters.Service.RunAsync(parameters, false);
    }

    public class ImageService : IImageService
    {
        private static readonly HttpClient HttpClient = new HttpClient();
        private readonly ConcurrentDictionary<string, byte[]> _memoryCache = new ConcurrentDictionary<string, byte[]>();

        public static ImageService Instance { get; } = new ImageService();

        public Configuration Config { get; private set; } = new Configuration();

        public void Initialize(Configuration configuration)
        {
            Config = configuration;
        }

        public TaskParameter LoadFile(string filepath) => new TaskParameter(this, ImageSource.Filepath, filepath);

        public TaskParameter LoadUrl(string url) => new TaskParameter(this, ImageSource.Url, url);

        public void InvalidateMemoryCache() => _memoryCache.Clear();

        public Task InvalidateCacheAsync(CacheType cacheType)
        {
            if (cacheType == CacheType.Memory || cacheType == CacheType.All)
                InvalidateMemoryCache();
            if ((cacheType == CacheType.Disk || cacheType == CacheType.All) && Directory.Exists(Config.DiskCachePath))
                Directory.Delete(Config.DiskCachePath, true);
            return Task.CompletedTask;
        }

        /// <summary>With removeSimilar, also the entries whose key starts with the given key.</summary>
        public Task InvalidateCacheEntryAsync(string key, CacheType cacheType, bool removeSimilar = false)
        {
            if (cacheType == CacheType.Memory || cacheType == CacheType.All)
            {
                foreach (var cachedKey in _memoryCache.Keys.Where(k => k == key || (removeSimilar && k.StartsWith(key, StringComparison.Ordinal))))
                    _memoryCache.TryRemove(cachedKey, out _);
            }
            if (cacheType == CacheType.Disk || cacheType == CacheType.All)
            {
                var file = DiskCacheFile(key);
                if (File.Exists(file))
                    File.Delete(file);
            }
            return Task.CompletedTask;
        }

        private string DiskCacheFile(string key)
        {
            var hash = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(key ?? "")));
            return Path.Combine(Config.DiskCachePath, hash);
        }

        internal async Task RunAsync(TaskParameter parameters, bool keepInMemory)
        {
            var key = parameters.CustomCacheKey ?? parameters.Path;
            var useMemory = parameters.CacheType == CacheType.Memory || parameters.CacheType == CacheType.All;
            var useDisk = parameters.CacheType == CacheType.Disk || parameters.CacheType == CacheType.All;
            var information = new ImageInformation { Path = parameters.Path, CacheKey = key };
            try
            {
                LoadingResult result;
                byte[] data;
                var diskFile = key == null ? null : DiskCacheFile(key);
                if (useMemory && key != null && _memoryCache.TryGetValue(key, out data))
                {
                    result = LoadingResult.MemoryCache;
                }
                else if (useDisk && diskFile != null && File.Exists(diskFile))
                {
                    data = await File.ReadAllBytesAsync(diskFile);
                    result = LoadingResult.DiskCache;
                }
                else if (parameters.Source == ImageSource.Url)
                {
                    data = await DownloadAsync(parameters);
                    if (useDisk)
                    {
                        Directory.CreateDirectory(Config.DiskCachePath);
                        await File.WriteAllBytesAsync(diskFile, data);
                    }
                    result = LoadingResult.Internet;
                }
                else
                {
                    if (string.IsNullOrEmpty(parameters.Path))
                        throw new FileNotFoundException("No file path given for the image");
                    data = await File.ReadAllBytesAsync(parameters.Path);
                    result = LoadingResult.Disk;
                }

                if (keepInMemory && useMemory && key != null)
                    _memoryCache[key] = data;
                Config.Logger?.Debug($"Image loaded from {result}: {key}");
                parameters.OnSuccess?.Invoke(information, result);
            }
            catch (Exception ex)
            {
                Config.Logger?.Error($"Image loading failed: {key}", ex);
                parameters.OnError?.Invoke(ex);
            }
        }

        private async Task<byte[]> DownloadAsync(TaskParameter parameters)
        {
            var errors = new List<Exception>();
            for (var attempt = 0; attempt <= parameters.RetryCount; attempt++)
            {
                if (attempt > 0)
                    await Task.Delay(parameters.RetryDelayInMs);
                try
                {
                    using (var response = await HttpClient.GetAsync(parameters.Path))
                    {
                        if (!response.IsSuccessStatusCode)
                            throw new DownloadHttpStatusCodeException(response.StatusCode);
                        return await response.Content.ReadAsByteArrayAsync();
                    }
                }
                catch (Exception ex)
                {
                    errors.Add(ex);
                }
            }

            throw new DownloadAggregateException(errors);
        }
    }
}
