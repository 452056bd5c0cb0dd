using System.Threading.Tasks;

namespace SyveTor.Core.Cache
{
    /// <summary>
    /// Reads and writes typed data in files under Directory.
    /// </summary>
    public interface ICacheController
    {
        string Directory { get; }

        /// <summary>
        /// Lets callers check for a file before LoadAsync.
        /// </summary>
        bool IsFileExists(string filename);

        /// <summary>
        /// Loads the specified data with type T.
        /// </summary>
        /// <returns>The T.</returns>
        /// <param name="filename">Filename.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        Task<T> LoadAsync<T>(string filename);

        /// <summary>
        /// Save data of type T with filename.
        /// </summary>
        /// <param name="filename">Filename.</param>
        /// <param name="data">Data.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        Task SaveAsync<T>(string filename, T data);
    }
}
