using System.Threading.Tasks;

namespace SyveTor.Base
{
    /// <summary>
    /// File names passed to members are relative to Directory, the cache root.
    /// </summary>
    public interface ICacheController
    {
        string Directory { get; }
        /// <summary>
        /// Saves object to a cache file
        /// </summary>
        Task SaveAsync<T>(string filename, T data);
        /// <summary>
        /// Loads object from a cache file
        /// </summary>
        Task<T> LoadAsync<T>(string filename);

        bool IsFileExists(string filename);
    }
}
