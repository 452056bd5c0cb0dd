/*
 * Saves, checks and deletes cached image files through Engine.Instance.CacheController. The
 * file-saving and deleting entry points catch their exceptions and log warnings instead of
 * throwing; SaveAsync returns null on failure.
 */
using SyveTor.Core;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Images.Model;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SyveTor.Images
{
    public class ImagesCache
    {
        /// <summary>
        /// Saves under image.FileName. A null image or a failed write is logged and swallowed, so
        /// callers never see an exception.
        /// </summary>
        public async Task SaveImageAsync(LPImage image, byte[] bytes)
        {
            try
            {
                string fileName = image.FileName;
                await SaveImageAsync(fileName, bytes);
            }
            catch (Exception ex)
            {
                LpLogger.LOG_W($"Cannot save image {image}", ex);
            }
        }

        public bool IsImageExist(string fileName)
        {
            return Engine.Instance.CacheController.IsFileExists(fileName);
        }

        /// <summary>
        /// Returns false instead of throwing when the cache write fails.
        /// </summary>
        private async Task<bool> SaveImageAsync(string fileName, byte[] bytes)
        {
            try
            {
                await Engine.Instance.CacheController.SaveAsync(fileName, bytes);
                return true;
            }
            catch (Exception ex)
            {
                LpLogger.LOG_W("Cannot save image " + fileName, ex);
                return false;
            }
        }

        public void SaveImage(string fileName, byte[] bytes)
        {
            // no async method because not need use it in this case and this method is non-awaitable.
            SaveImageAsync(fileName, bytes).ConfigureAwait(false);
        }

        public void DeleteImage(LPImage lpImage)
        {
            try
            {
                string fileName = lpImage.FileName;
                // Without a FileName there is no file to remove, but the image state is still
                // reset below.
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    LpLogger.LOG_D($"[Image Cache] Delete Image: {lpImage.ImagePath}");
                    Engine.Instance.CacheController.Delete(fileName);
                }

                // Resetting to Undefined makes the image eligible for download again, since
                // DownloadAsync skips only Downloaded images.
                lpImage.State = LpImageState.Undefined;
                lpImage.ModifiedData = "";
            }
            catch (Exception ex)
            {
                LpLogger.LOG_W("Cannot delete image in cache", ex);
            }
        }

        public int DeleteAllImages()
        {
            // Removes only files whose names start with the given prefix and returns the count the
            // controller reports.
            return Engine.Instance.CacheController.DeleteAllFilesWithPrefix("lpImage_6_");
        }

        /// <summary>
        /// Returns the first cached path matching fileName after the save, or null if saving
        /// throws.
        /// </summary>
        public async Task<string> SaveAsync(string fileName, Stream stream)
        {
            try
            {
                await Engine.Instance.CacheController.SaveAsync(fileName, stream);
                return Engine.Instance.CacheController.GetFilesWithPattern("", fileName).FirstOrDefault();
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("Cannot save image " + fileName, e);
                return null;
            }
        }
    }
}
