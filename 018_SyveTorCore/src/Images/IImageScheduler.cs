/*
 * Declares three asynchronous ways to download an LPImage with an Action<object> callback; the
 * signatures are identical, so only the method names distinguish them.
 */
using SyveTor.Core.Model;
using SyveTor.Images.Model;
using System;
using System.Threading.Tasks;

namespace SyveTor.Core.Images
{
    public interface IImageScheduler
    {
        Task DownlaodByUiFirst(Action<object> function, LPImage image);

        Task DownlaodByUi(Action<object> function, LPImage image);

        Task DownlaodBackground(Action<object> function, LPImage image);
    }
}
