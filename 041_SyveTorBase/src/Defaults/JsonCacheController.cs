/*
 * Stores and loads objects as JSON files under a root directory, implementing ICacheController.
 * Load and save each take _fileLock keyed by the file's absolute path and run the blocking
 * serializer work on the thread pool. Both wrap failures in CacheException, except that a save
 * which fails on full storage reports FullStorageException instead.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SyveTor.Base.Exceptions;
using SyveTor.Base.Utils;
using Newtonsoft.Json;

namespace SyveTor.Base.Defaults
{
	public class JsonCacheController : ICacheController
	{
		private readonly JsonSerializer _jsonSerializer;
		private readonly AsyncDuplicateLock _fileLock = new AsyncDuplicateLock();

		/// <summary>
		/// The default serializer writes $type names where the runtime type differs from the
		/// declared one, writes $id/$ref markers so shared and looping references round-trip, and
		/// leaves out null members.
		/// </summary>
		public JsonCacheController(string rootPath) : this(rootPath, new JsonSerializer
		{
			TypeNameHandling = TypeNameHandling.Auto,
			ContractResolver = new FieldsContractResolver(),
			NullValueHandling = NullValueHandling.Ignore,
			ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
			PreserveReferencesHandling = PreserveReferencesHandling.Objects
		})
		{ }

		public JsonCacheController(string rootPath, JsonSerializer jsonSerializer)
		{
			if (!System.IO.Directory.Exists(rootPath))
			{
				// Creation failures are swallowed. Directory is still set, and the error shows up
				// later as a CacheException from load or save.
				try
				{
					System.IO.Directory.CreateDirectory(rootPath);
				}
				catch { }
			}
			Directory = rootPath;
			_jsonSerializer = jsonSerializer;
		}

		public string Directory { get; }

		public bool IsFileExists(string filename)
		{
			var absPath = this.GetAbsPath(filename);
			return File.Exists(absPath);
		}

		public async Task<T> LoadAsync<T>(string filename)
		{
			var absFilePath = this.GetAbsPath(filename);
			// The lock is held until the using ends, so it covers the existence check and the
			// whole read.
			using (await _fileLock.LockAsync(absFilePath))
			{
				try
				{
					if (!IsFileExists(filename))
					{
						// A missing file is not an error: it yields null for reference types or
						// the type's default, such as 0 for int.
						return default(T);
					}

					return await Task.Run(() =>
					{
						using (var file = File.OpenText(this.GetAbsPath(filename)))
						{
							return (T)_jsonSerializer.Deserialize(file, typeof(T));
						}
					});
				}
				catch (Exception ex)
				{
					// Any failure, including malformed JSON or a failed cast to T, is wrapped
					// together with the type and the file name.
					throw new CacheException($"Exception during json loading: {typeof(T)}, file: {filename}", ex);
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
						// StreamWriter creates or overwrites the file, but it does not create
						// missing subfolders named in the filename.
						using (var sw = new StreamWriter(absFilePath))
						using (JsonWriter writer = new JsonTextWriter(sw))
						{
							_jsonSerializer.Serialize(writer, data);
						}
					});
				}
				catch (IOException ioEx)
				{
					// This may throw FullStorageException from inside this catch. The sibling
					// catch below does not intercept it, so it reaches the caller unwrapped.
					FullStorageException.ThrowIfStorageIsFull(ioEx);
					throw new CacheException($"IOException during json saving: {typeof(T)}, file: {filename}", ioEx);
				}
				catch (Exception ex)
				{
					throw new CacheException($"Exception during json saving: {typeof(T)}, file: {filename}", ex);
				}
			}
		}
	}
}
