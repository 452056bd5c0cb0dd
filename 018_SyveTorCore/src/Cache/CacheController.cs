/*
 * File-backed cache rooted at the directory given by Engine.Instance.Core, where every member
 * takes a bare name and resolves it through GetRootPath. Save and Load store byte arrays raw and
 * strings as plain text. Other types go through BinaryFormatter with each byte XORed by a fixed
 * mask, while SaveAsJson and LoadJson use one shared Newtonsoft serializer. Loaders return
 * default(T) for a missing file and delete a file that fails to read, so a corrupt entry is
 * dropped instead of failing on every start. Savers log errors and swallow them.
 */
using Newtonsoft.Json;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Core.Tasks;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace SyveTor.Core.Cache
{
	public class CacheController : BaseCacheController
    {
        /// <summary>
        /// TypeNameHandling.Auto writes $type where the runtime type differs from the declared one,
        /// so polymorphic members round trip. PreserveReferencesHandling.Objects writes $id and
        /// $ref, so shared objects and loops reload as the same instances. FieldsContractResolver
        /// makes fields, not properties, the serialized members.
        /// </summary>
        private JsonSerializer _jsonSerializer;

        public CacheController()
        {
            _jsonSerializer = new JsonSerializer
            {
                TypeNameHandling = TypeNameHandling.Auto,
                ContractResolver = new FieldsContractResolver(),
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            };
        }

		public override void Delete (string filename)
		{
			File.Delete (GetRootPath (filename));
		}

		public override void DeleteWithCondition (System.Func<string, bool> condition)
		{
			// The condition receives full paths as returned by Directory.GetFiles, not bare names.
			var files = GetFileNames("", "*");
			foreach (var filename in files)
			{
				if(condition(filename))
					Delete (filename);
			}
		}
        public override void DeleteWithPrefix(string prefix)
        {
            // Example: the prefix build_ becomes the pattern build_*, which matches build_42 and
            // build_43.
            var searchPattern = prefix + "*";
            var files = GetFileNames("", searchPattern);
            foreach (var filename in files)
            {
                    Delete(filename);
            }
        }


		public override List<string> GetFileNames ()
		{
			return Directory.GetFiles(GetRootPath("")).ToList();
		}

		public override List<string> GetFileNames (string path)
		{
			return Directory.GetFiles (GetRootPath(path)).ToList();
		}

		public override List<string> GetFileNames (string path, string pattern)
		{
			return Directory.GetFiles (GetRootPath(path), pattern).ToList();
		}

		public override bool IsFileExists (string filename)
		{
			return File.Exists(GetRootPath(filename));
		}

		public override string LoadString (string filename)
		{
			// A missing file gives null instead of an exception.
			if (IsFileExists (filename) == false)
				return null;
			return File.ReadAllText (GetRootPath(filename));
		}

		public override void SaveString (string filename, string obj)
		{
			File.WriteAllText (GetRootPath(filename), obj);
		}

		public override void SaveAsJson<T> (string filename, T data)
		{
			try
			{
				using(StreamWriter writer = new StreamWriter(GetRootPath(filename))) 
					using(JsonWriter jsonWriter = new JsonTextWriter(writer))
				{
					_jsonSerializer.Serialize(jsonWriter, data);
				}
			}
			catch(System.Exception e)
			{
				// Failures are only logged, so a caller cannot tell that nothing was written.
				LpLogger.LOG_E("Exception during json saving: " + typeof(T), e);
			}
		}


		public override T LoadJson<T>(string filename) 
		{
			try 
			{
				if (IsFileExists (filename) == false)
					return default(T);
				using(StreamReader reader = File.OpenText(GetRootPath(filename)))
				{
				    return (T)_jsonSerializer.Deserialize(reader, typeof(T));
				}
			}
			catch(System.Exception e) 
			{
				LpLogger.LOG_E("Exception during json loading: " + typeof(T), e);
				// An unreadable JSON file is removed, so the next load returns default(T) instead
				// of failing again.
				File.Delete(GetRootPath(filename));
				return default(T); 
			}
		}

		public override T Load<T>(string filename)
		{
			try 
			{
				if (IsFileExists (filename) == false)
					return default(T);
				// Byte arrays are copied raw in 16 KB chunks with no mask, matching the byte[]
				// branch of Save.
				if(typeof(T) == typeof(byte[]))
				{
					using (FileStream fs = new FileStream(GetRootPath(filename), FileMode.Open, FileAccess.Read, FileShare.None))
					{
						byte[] bufferReadFromFile = new byte[16*1024];
						using (MemoryStream m = new MemoryStream())
						{
							int read;
							while ((read = fs.Read(bufferReadFromFile, 0, bufferReadFromFile.Length)) > 0)
							{
								m.Write(bufferReadFromFile, 0, read);
							}
							// ToArray returns only the bytes written, so callers see exactly
							// the file contents.
							return (T)System.Convert.ChangeType(m.ToArray(), typeof(T));
						}
					}
				}
				else
				{

					// Strings are read as plain text, matching the string branch of Save.
					if (typeof(T) == typeof(string))
						return (T)System.Convert.ChangeType(LoadString(filename), typeof(T));
					using (FileStream fs = new FileStream(GetRootPath(filename), FileMode.Open, FileAccess.Read, FileShare.None))
					{
						byte[] bufferReadFromFile = new byte[16*1024];
						using (MemoryStream m = new MemoryStream())
						{
							int read;
							while ((read = fs.Read(bufferReadFromFile, 0, bufferReadFromFile.Length)) > 0)
							{
								// Applies the same mask Save used. XOR with one value undoes
								// itself, so two passes restore the BinaryFormatter bytes, and the
								// two masks must stay equal.
								for (int i = 0; i < read; i++)
									bufferReadFromFile[i] ^= 0xbb;
								m.Write(bufferReadFromFile, 0, read);
							}
							var formatter = new BinaryFormatter();
							// Rewinds the stream, because the copy loop left the position at the
							// end.
							m.Position = 0;
							return (T)System.Convert.ChangeType(formatter.Deserialize(m), typeof(T));
						}
					}
				}
			}
			catch(System.Exception e) 
			{
				// Failures for List<Log> are not logged, but the file is still deleted.
				if (typeof(T) != typeof(List<Log>))
					LpLogger.LOG_E("Exception during loading: " + typeof(T), e);
				File.Delete(GetRootPath(filename));
				return default(T); 
			}
		}

		public override void Save<T>(string filename, T data)
		{
			try 
			{
				// Makes sure the file exists before any branch writes to it.
				if (IsFileExists (filename) == false)
					File.Create (GetRootPath (filename)).Dispose ();
				if (typeof(T) == typeof(byte[]))
				{
					// Create truncates the existing file, so no old tail is left in place.
					using (FileStream fs = new FileStream(GetRootPath(filename), FileMode.Create, FileAccess.Write, FileShare.None))
					{
						using (MemoryStream m = new MemoryStream(data as byte[]))
						{
							byte[] bufferReadFromMem = new byte[16*1024];
							int read;
							while ((read = m.Read(bufferReadFromMem, 0, bufferReadFromMem.Length)) > 0)
							{
								fs.Write(bufferReadFromMem, 0, read);
							}
						}
					}
				}
				else
				{
					// Strings skip binary serialization and the mask, so Load reads them back
					// through LoadString.
					if (typeof(T) == typeof(string)) {
						SaveString (filename, data as string);
					} else {
						using (MemoryStream m = new MemoryStream())
						{
							var formatter = new BinaryFormatter();
							formatter.Serialize(m, data);
							// Rewinds the stream so that the copy starts at the first serialized
							// byte.
							m.Position = 0;
							using (FileStream fs = new FileStream(GetRootPath(filename), FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
							{
								byte[] bufferReadFromMem = new byte[16*1024];
								int read;
								while ((read = m.Read(bufferReadFromMem, 0, bufferReadFromMem.Length)) > 0)
								{
									for (int i = 0; i < read; i++)
										bufferReadFromMem[i] ^= 0xbb;
									fs.Write(bufferReadFromMem, 0, read);
								}
							}
						}
					}
				}
			}
			catch(IOException e) {
				// Keeps the low 16 bits of the HRESULT. The two listed codes are routed to
				// Engine.Instance.OnFullIsolatedStorage, and any other IO error is logged.
				long result = (long)System.Runtime.InteropServices.Marshal.GetHRForException(e) & 0x0000FFFF;
				if (result == 0x27 || result == 0x70) {
					Engine.Instance.OnFullIsolatedStorage();
				} else {
					LpLogger.LOG_E("Save IO Exception, class: " + typeof(T), e);
				}
            }
			catch(System.Exception e) 
			{
				LpLogger.LOG_E("Exception during saving: " + typeof(T), e);
			}
		}
        
		public override string GetRootPath(string filename)
		{
			// The engine core decides the root directory for every name.
			return Engine.Instance.Core.GetRootDirectoryPath (filename);
		}
	}
}
