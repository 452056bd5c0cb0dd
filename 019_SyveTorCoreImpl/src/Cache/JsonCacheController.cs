/*
 * Stores and loads cached objects as JSON text files under a root directory, with a Json.NET
 * serializer that by default works on fields through FieldsContractResolver. Loads and saves take
 * an async lock keyed by the file's absolute path and run the blocking serializer work on the
 * thread pool. Any failure reaches the caller as CacheException.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SyveTor.Base.Utils;
using SyveTor.Core.Cache;
using SyveTor.Core.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SyveTor.CoreImpl.Cache
{
    public class JsonCacheController : ICacheController
    {
        readonly AsyncDuplicateLock _fileLock = new AsyncDuplicateLock();

        readonly JsonSerializer _jsonSerializer;

        /// <summary>
        /// Auto writes "$type" only where a runtime type differs from the declared one, so
        /// polymorphic fields round-trip. Objects writes "$id" and "$ref", so shared instances and
        /// cycles come back as one object. Null fields are omitted.
        /// </summary>
        public JsonCacheController(string rootPath) 
            : this(rootPath, new JsonSerializer() { 
                TypeNameHandling = TypeNameHandling.Auto,
                 ContractResolver = new FieldsContractResolver(),
                 NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            })
        {
        }

        public JsonCacheController(string rootPath, JsonSerializer jsonSerializer)
        {
            // A failure to create the directory is ignored here and shows up later as an exception
            // from a load or save.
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
            _jsonSerializer = jsonSerializer;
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
                    // A missing file is not an error: the caller gets default(T), which is null
                    // for reference types.
                    if (!IsFileExists(filename))
                    {
                        return default(T);
                    }

                    return await Task.Run(() =>
                    {
                        using (var reader = File.OpenText(this.GetAbsPath(filename)))
                        {
                            return (T)_jsonSerializer.Deserialize(reader, typeof(T));
                        }
                    });
                }
                catch (Exception e)
                {
                    // Any failure, such as malformed JSON or a type mismatch, is wrapped together
                    // with the requested type and the filename.
                    throw new CacheException(string.Format("Exception during json loading: {0}, file: {1}", typeof(T), filename), e);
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
                    await Task.Run(() =>
                    {
                        // StreamWriter creates the file or truncates an existing one, so a save
                        // fully replaces the earlier content.
                        using (var sw = new StreamWriter(absFilePath))
                        using (JsonWriter writer = new JsonTextWriter(sw))
                        {
                            _jsonSerializer.Serialize(writer, data);
                        }
                    });
                }
                catch (IOException ioE)
                {
                    // ThrowIfStorageIsFull gets the first chance to throw. If it returns, the IO
                    // error is wrapped in CacheException like any other failure.
                    FullStorageException.ThrowIfStorageIsFull(ioE);
                    throw new CacheException(string.Format("IOException during json saving: {0}, file: {1}", typeof(T), filename), ioE);
                }
                catch (Exception e)
                {
                    throw new CacheException(string.Format("Exception during json saving: {0}, file: {1}", typeof(T), filename), e);
                }
            }
        }
    }
}
