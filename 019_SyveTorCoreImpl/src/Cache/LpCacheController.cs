/*
 * Caches values as files under a root directory and picks the file format from the requested type
 * T. Strings are stored as text, and byte arrays or streams as raw bytes. Any other type goes
 * through BinaryFormatter, with each byte XORed with 187 on the way to disk and again on the way
 * back. Load and save must therefore use the same T for a file; loading a serialized object as
 * byte[] returns the transformed bytes. Both operations hold an async lock keyed by the absolute
 * path, and a failed load deletes the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using SyveTor.Base.Utils;
using SyveTor.Core.Cache;
using SyveTor.Core.Exceptions;
using SyveTor.Core.Logger;

namespace SyveTor.CoreImpl.Cache
{
    public class LpCacheController : ICacheController
    {
        readonly AsyncDuplicateLock _fileLock = new AsyncDuplicateLock();

        public LpCacheController(string rootPath)
        {
            // Errors while creating the directory are ignored; a missing directory surfaces later
            // when a file is opened.
            if (!System.IO.Directory.Exists(rootPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(rootPath);
                }
                catch
                {
                }
            }

            this.Directory = rootPath;
        }

        public string Directory
        {
            get;
        }

        public bool IsFileExists(string filename)
        {
            var absFilePath = this.GetAbsPath(filename);
            return File.Exists(absFilePath);
        }

        public async Task<T> LoadAsync<T>(string filename)
        {
            var absFilePath = this.GetAbsPath(filename);
            using (await _fileLock.LockAsync(absFilePath))
            {
                try
                {
                    // A missing file yields default(T) without opening anything.
                    if (!IsFileExists(absFilePath))
                    {
                        return default(T);
                    }

                    if (typeof(T) == typeof(string))
                    {
                        return (T)System.Convert.ChangeType(await LoadStringAsync(absFilePath), typeof(T));
                    }

                    if (typeof(T) == typeof(byte[]))
                    {
                        using (var sourceStream = new FileStream(absFilePath, FileMode.Open, FileAccess.Read,
                            FileShare.None))
                        {
                            // Copies the file in 81920-byte chunks with no byte transform,
                            // matching the raw write in SaveAsync. Convert.ChangeType returns the
                            // array unchanged, because it already has the target type.
                            var buffer = new byte[81920];
                            using (var destinationStream = new MemoryStream())
                            {
                                int count;
                                while ((count = await sourceStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                                {
                                    await destinationStream.WriteAsync(buffer, 0, count);
                                }

                                return (T)System.Convert.ChangeType(destinationStream.ToArray(), typeof(T));
                            }
                        }
                    }

                    using (var fileStream = new FileStream(absFilePath, FileMode.Open, FileAccess.Read,
                        FileShare.None))
                    {   
                        var buffer = new byte[81920];
                        using (var memStream = new MemoryStream())
                        {
                            int count;
                            while ((count = await fileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                // Only the first count bytes are transformed, because the last
                                // read can fill the buffer only partly: a 100000-byte file is read
                                // as 81920 and then 18080 bytes. XOR with the same value restores
                                // each byte, for example 0x41 ^ 0xBB = 0xFA and 0xFA ^ 0xBB =
                                // 0x41.
                                for (int i = 0; i < count; i++)
                                {
                                    buffer[i] = (byte)(buffer[i] ^ 187);
                                }

                                await memStream.WriteAsync(buffer, 0, count);
                            }

                            IFormatter f = new BinaryFormatter();
                            // The stream has to be rewound after filling it, or Deserialize would
                            // start at the end and find no data.
                            memStream.Position = 0;
                            // The object must be a T or convertible to it by
                            // Convert.ChangeType, otherwise an exception follows and the file is
                            // deleted.
                            var obj = await Task.Run(() => f.Deserialize(memStream));
                            if (obj is T)
                            {
                                return (T)obj;
                            }
                            return (T)System.Convert.ChangeType(obj, typeof(T));
                        }
                    }
                }
                catch (Exception e)
                {
                    // This runs for every failure inside the try, so a file that cannot be read
                    // back is removed and the next load returns default(T).
                    File.Delete(absFilePath);
                    throw new CacheException("Cannot load object because of exception, file will be deleted.", filename, e);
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
                    if (!IsFileExists(absFilePath))
                    {
                        // File.Create returns an open stream. Disposing it at once releases the
                        // handle, so the later FileShare.None opens do not collide with it.
                        File.Create(absFilePath).Dispose();
                    }

                    // Only the exact types string, Stream and byte[] take the raw paths; a Stream
                    // subclass given as T falls through to BinaryFormatter.
                    if (typeof(T) == typeof(string))
                    {
                        SaveString(filename, data as string);
                        return;
                    }

                    if (typeof(T) == typeof(Stream))
                    {
                        await SaveStream(absFilePath, data as Stream);
                        return;
                    }
                    
                    if (typeof(T) == typeof(byte[]))
                    {
                        // Wraps the array so it reuses the chunked copy used for a Stream. A null
                        // array makes the MemoryStream constructor throw, which is reported as
                        // ObjectCacheException.
                        using (var memStream = new MemoryStream(data as byte[]))
                        {
                            await SaveStream(absFilePath, memStream);
                            return;
                        }
                    }

                    using (var memStream = new MemoryStream())
                    {
                        IFormatter formatter = new BinaryFormatter();
                        await Task.Run(() => formatter.Serialize(memStream, data));
                        // Rewinds the serialized data so the copy loop reads it from the start.
                        memStream.Position = 0;

                        using (var fileStream = new FileStream(absFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            var buffer = new byte[81920];
                            int count;
                            while ((count = await memStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    // Applies the same XOR as LoadAsync to the count bytes of each
                                    // chunk.
                                    buffer[i] = (byte)(buffer[i] ^ 187);
                                }

                                await fileStream.WriteAsync(buffer, 0, count);
                            }
                        }
                    }
                }
                catch (IOException ioE)
                {
                    // ThrowIfStorageIsFull gets the first chance to throw. Otherwise the error is
                    // rethrown as ObjectCacheException carrying the data that failed to save.
                    FullStorageException.ThrowIfStorageIsFull(ioE);
                    throw new ObjectCacheException<T>(data, "Cannot save object because of IO exception.", ioE);
                }
                catch (Exception e)
                {
                    throw new ObjectCacheException<T>(data, "Cannot save object because of exception.", e);
                }
            }
        }

        /// <summary>
        /// Copies from the source stream's current position to its end into the file and truncates
        /// any earlier content. The source is neither rewound nor disposed here.
        /// </summary>
        async Task SaveStream(string absFilePath, Stream stream)
        {
            using (var fileStream = new FileStream(absFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                var buffer = new byte[81920];
                int count;
                while ((count = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await fileStream.WriteAsync(buffer, 0, count);
                }
            }
        }

        /// <summary>
        /// Reads the whole file as text and logs the path with the elapsed milliseconds; returns
        /// null if the file is missing.
        /// </summary>
        async Task<string> LoadStringAsync(string absFilePath)
        {
            if (!IsFileExists(absFilePath))
            {
                return null;
            }
            using (var reader = File.OpenText(absFilePath))
            {
                Stopwatch timer = new Stopwatch();
                timer.Start();
                string result = await reader.ReadToEndAsync();
                timer.Stop();
                LpLogger.LOG_I("LoadStringAsync \n absFilePath = " + absFilePath + "\ntime (ElapsedMilliseconds) = " + timer.ElapsedMilliseconds.ToString());
                return result;
            }
        }

        /// <summary>
        /// Writes the text in one call, creating the file or overwriting it.
        /// </summary>
        void SaveString(string filename, string obj)
        {
            File.WriteAllText(this.GetAbsPath(filename), obj);
        }
    }
}
