/*
 * Declares the abstract storage contract that CacheController implements: listing files, typed,
 * JSON and plain-string save and load, existence checks, and deletion by name, prefix or
 * predicate. It also turns a bare name into a full path.
 */
using System;
using SyveTor.Core.Tasks;
using System.Collections.Generic;

namespace SyveTor.Core.Cache
{
    public abstract class BaseCacheController
    {
        public abstract List<String> GetFileNames();
		public abstract List<String> GetFileNames(string path);
		public abstract List<String> GetFileNames(string path, string pattern);
		
		public abstract void Save<T>(string filename, T data);

		public abstract T Load<T>(string filename);
		public abstract void SaveAsJson<T>(string filename, T data);
		public abstract T LoadJson<T>(string filename);
		
		public abstract string LoadString(string filename);
		public abstract void SaveString(string filename, string obj);

		public abstract bool IsFileExists(string filename);
		public abstract void Delete(string filename);
        public abstract void DeleteWithPrefix(string prefix);
        public abstract void DeleteWithCondition(Func<string, bool> condition);
        /// <summary>
        /// In CacheController every other member resolves its bare name through this method.
        /// </summary>
        public abstract string GetRootPath(string filename);
    }
}
