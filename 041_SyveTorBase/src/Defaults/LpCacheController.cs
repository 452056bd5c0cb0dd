/*
 * Stores values as files under a root directory and reads them back by file name, with every load
 * and save of one path serialized through an AsyncDuplicateLock. Strings are stored as text, and
 * byte arrays and streams as raw bytes. Any other type is written with BinaryFormatter, with each
 * byte XORed with a fixed constant that the loader reverses. A failed load deletes the file and
 * throws CacheException. A failed save throws ObjectCacheException, after FullStorageException is
 * first given the IOException.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using SyveTor.Base.Exceptions;
using SyveTor.Base.Utils;

namespace SyveTor.Base.Defaults
{
    public class LpCacheController : ICacheController
    {
        /// <summary>
        /// Keyed by absolute file path; the dictionary behind AsyncDuplicateLock is static, so
        /// operations on one path wait for each other even across controller instances.
        /// </summary>
        private readonly AsyncDuplicateLock _fileLock = new AsyncDuplicateLock();

        public LpCacheController(string rootPath)
        {
            // A failure to create the directory is swallowed, so construction still succeeds and
            // later file operations surface the problem.
            if (!System.IO.Directory.Exists(rootPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(rootPath);
                }
                catch { }
            }
            Directory = rootPath;
        }

        public string Directory { get; }

        public bool IsFileExists(string filename)
		{
			var absPath = this.GetAbsPath(filename);
			return File.Exists(absPath);
		}
        
        /// <summary>
        /// Returns default(T) when the file is missing. The format is chosen by T alone, so callers
        /// must load with the same T they saved with, because each type is stored differently.
        /// </summary>
        public async Task<T> LoadAsync<T>(string filename)
        {
            var absFilePath = this.GetAbsPath(filename);
            using (await _fileLock.LockAsync(absFilePath))
            {
                try
                {
                    if (!IsFileExists(absFilePath))
                    {
                        return default(T);
                    }

                    if (typeof(T) == typeof(string))
                    {
                        // Convert.ChangeType returns the string as object, which lets it be cast
                        // to the generic T.
                        return (T)Convert.ChangeType(await LoadStringAsync(absFilePath), typeof(T));
                    }

                    if (typeof(T) == typeof(byte[]))
                    {
                        //read byte array
                        using (var fs = new FileStream(absFilePath, FileMode.Open, FileAccess.Read,
                                   FileShare.None))
                        {
                            // Copies the file into memory in 16 KB chunks; an empty file yields an
                            // empty array.
                            var bufferSize = 16 * 1024;
                            var bufferBytes = new byte[bufferSize];

                            using (var ms = new MemoryStream())
                            {
                                int rsize;
                                while ((rsize = await fs.ReadAsync(bufferBytes, 0, bufferBytes.Length)) > 0)
                                {
                                    await ms.WriteAsync(bufferBytes, 0, rsize);
                                }

                                var bytes = ms.ToArray();
                                return (T)Convert.ChangeType(bytes, typeof(T));
                            }
                        }
                    }
                    else
                    {
                        //read whole object
                        using (var fs = new FileStream(absFilePath, FileMode.Open, FileAccess.Read,
                                   FileShare.None))
                        {
                            var bufferSize = 16 * 1024;
                            var bufferBytes = new byte[bufferSize];
                            int size;
                            using (var ms = new MemoryStream())
                            {
                                while ((size = await fs.ReadAsync(bufferBytes, 0, bufferBytes.Length)) > 0)
                                {
                                    // Reverses the XOR applied in SaveAsync: XORing a byte twice
                                    // with the same constant restores it, e.g. 0x41 becomes 0xFA
                                    // and then 0x41 again.
                                    for (var x = 0; x < size; x++)
                                    {
                                        bufferBytes[x] ^= 0xBB;
                                    }

                                    await ms.WriteAsync(bufferBytes, 0, size);
                                }

                                // The stream is rewound after the copy loop so that Deserialize
                                // reads from the start; it runs on the thread pool because
                                // BinaryFormatter is synchronous.
                                IFormatter formatter = new BinaryFormatter();
                                ms.Position = 0;
                                var obj = await Task.Run(() => { return formatter.Deserialize(ms); });
                                // An object that is not already a T goes through
                                // Convert.ChangeType, which throws for incompatible types and so
                                // lands in the catch below.
                                if (obj is T)
                                {
                                    return (T)obj;
                                }
                                return (T)Convert.ChangeType(obj, typeof(T));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including corrupt data or a bad cast, removes the file, so once
                    // it is deleted a later load finds it missing and returns default(T).
                    File.Delete(absFilePath);
                    throw new CacheException("Cannot load object because of exception, file will be deleted.",
                        filename, ex);
                }
            }
        }

        public async Task SaveAsync<T>(string filename, T data)
        {
            var absFilePath = this.GetAbsPath(filename);
            using (await _fileLock.LockAsync(absFilePath))
            {
                try
                {
                    // Creates an empty file first; the branches below still replace any existing
                    // content, since File.WriteAllText and FileMode.Create both truncate.
                    if (!IsFileExists(absFilePath))
                    {
                        //call Dispose explicitly to close file
                        File.Create(absFilePath).Dispose();
                    }

                    if (typeof(T) == typeof(string))
                    {
                        // SaveString resolves the path itself, so it receives the relative
                        // filename rather than absFilePath.
                        SaveString(filename, data as string);
                        return;
                    }

                    // Matches only when T is exactly Stream; a value passed with a derived T such
                    // as MemoryStream falls through to BinaryFormatter.
                    if (typeof(T) == typeof(Stream))
                    {
                        await SaveStream(absFilePath, data as Stream);
                        return;
                    }

                    if (typeof(T) == typeof(byte[]))
                    {
                        using (var ms = new MemoryStream(data as byte[]))
                        {
                            await SaveStream(absFilePath, ms);
                            return;
                        }
                    }

                    // Serializes into memory on the thread pool, then rewinds and copies to the
                    // file in 16 KB chunks, XORing each byte with the constant that LoadAsync
                    // reverses.
                    using (var ms = new MemoryStream())
                    {
                        IFormatter formatter = new BinaryFormatter();
                        await Task.Run(() => { formatter.Serialize(ms, data); });

                        ms.Position = 0;
                        using (var fileStream = new FileStream(absFilePath, FileMode.Create, FileAccess.Write,
                                   FileShare.None))
                        {
                            var buffer = new byte[16 * 1024];
                            int size;
                            while ((size = await ms.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                for (var x = 0; x < size; x++)
                                {
                                    buffer[x] ^= 0xBB;
                                }

                                await fileStream.WriteAsync(buffer, 0, size);
                            }
                        }
                    }
                }
                catch (IOException ex)
                {
                    // ThrowIfStorageIsFull receives the IOException first; if it returns, the
                    // error is wrapped like any other IO failure.
                    FullStorageException.ThrowIfStorageIsFull(ex);
                    throw new ObjectCacheException<T>(data, "Cannot save object because of IO exception.", ex);
                }
                catch (Exception ex)
                {
                    throw new ObjectCacheException<T>(data, "Cannot save object because of exception.", ex);
                }
            }
        }

        /// <summary>
        /// Copies the bytes from the stream's current position onward into a new or truncated file;
        /// the stream is not disposed here.
        /// </summary>
        private async Task SaveStream(string absFilePath, Stream stream)
        {
            using (var fileStream = new FileStream(absFilePath, FileMode.Create, FileAccess.Write,
                       FileShare.None))
            {
                var buffer = new byte[16 * 1024];
                int size;
                while ((size = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await fileStream.WriteAsync(buffer, 0, size);
                }
            }
        }

        /// <summary>
        /// Returns null for a missing file, although LoadAsync already checks this while holding
        /// the lock.
        /// </summary>
        private async Task<string> LoadStringAsync(string absFilePath)
        {
            if (!IsFileExists(absFilePath))
            {
                return null;
            }

            using (var reader = File.OpenText(absFilePath))
            {
                return await reader.ReadToEndAsync();
            }
        }

        /// <summary>
        /// Writes without the XOR step, so text files hold the string as-is.
        /// </summary>
        private void SaveString(string filename, string obj)
        {
            var absFilePath = this.GetAbsPath(filename);
            File.WriteAllText(absFilePath, obj);
        }
    }
}
