using SyveTor.Core.Logger;
using System;
using System.IO;
using System.Linq;

namespace SyveTor.Core.Cache
{
	/// <summary>
	/// Subclasses must be [Serializable] too, since Save writes them with BinaryFormatter.
	/// </summary>
	[Serializable]
	public abstract class LpSerializable<T>
	{
        /// <summary>
        /// Not serialized, so after loading the lock object is created lazily again.
        /// </summary>
        [NonSerialized] private object _lockObject;

		public virtual string FileName
		{
			get{ return GetType ().Name; }
		}

	    public virtual object LockObject
	    {
	        get { return _lockObject ?? (_lockObject = new object()); }
	    }

	    public virtual string CacheVersion
		{
			// The version is appended to the file name, e.g. "User" + "1" gives "User1".
			get{ return "1"; } //change it if you will change class <T> serialization shcema. in this case serialization will increment file name and will try to load new object from new file (old files will be deleted);
		}

        public virtual T Load()
        {
            try
            {
                lock (LockObject)
                {
                    // Removes files of other versions of this type; the condition is checked on
                    // the file names in the cache directory.
                    foreach (var file in Engine.Instance.CacheController.GetFiles("").Select(Path.GetFileName).Where(s => s.StartsWith(FileName) && !s.Contains(FileName + CacheVersion)))
                        Engine.Instance.CacheController.Delete(file);
                    return Engine.Instance.CacheController.LoadAsync<T>(FileName + CacheVersion).GetAwaiter().GetResult();
                }
            }
            catch (Exception e)
            {
                // Errors are logged at debug level only, and the caller gets the default value.
                LpLogger.LOG_D("Cannot load object " + typeof(T), e);
            }

            return default(T); //if smth goes wrong return default value
        }

	    public virtual void LoadPersistenceFields()
	    {
	        
	    }
        
        private static T2 ConvertEx<T2>(Object o) { return (T2)o; }
        
        public void Save()
        {
            lock (LockObject)
            {
                try
                {
                    // The cast fails unless T is the runtime type of this object or a base of it.
                    Engine.Instance.CacheController.SaveAsync(FileName + CacheVersion, ConvertEx<T>(this)).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    LpLogger.LOG_D("Cannot save object " + typeof(T), e);
                }
            }
        }

        public void Delete ()
        {
            lock (LockObject)
            {
                try
                {
                    Engine.Instance.CacheController.Delete(FileName + CacheVersion);
                }
                catch (Exception e)
                {
                    LpLogger.LOG_D("Cannot delete object " + typeof(T), e);
                }
            }
        }
    }
}
