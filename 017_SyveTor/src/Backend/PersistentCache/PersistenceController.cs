/*
 * Reads and writes the PersistenceFields record that survives restarts as one JSON file in the
 * cache directory. Load also migrates legacy storage. It recovers the client id from an older
 * model_data file, takes the app build from build_* marker files, and reads the survey flag from
 * its own file. It then deletes each legacy source so the migration runs only once. Save stamps
 * the current client id and app build before writing. Errors are logged, and reads fall back to
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.CoreImpl.Cache;
using Newtonsoft.Json;
using IOPath = System.IO.Path;

namespace SyveTor.Backend.PersistentCache
{
    public class PersistenceController
    {
        private readonly ICacheController _cacheController;

        public PersistenceController(ICacheController cacheController)
        {
            _cacheController = cacheController;
        }

        /// <summary>
        /// Returns false only if something throws before or around the write. SaveJson logs and
        /// swallows its own write errors, so a failed file write still yields true.
        /// </summary>
        public async Task<bool> Save(PersistenceFields persistenceFields)
        {
            try
            {
                // An empty credential id never overwrites a client id already held in the fields.
                if (!String.IsNullOrEmpty(Engine.Instance.Credentials.ClientId)) persistenceFields.ClientId = Engine.Instance.Credentials.ClientId;
                persistenceFields.AppBuild = Engine.Instance.Platform.AppBuild;
                LpLogger.LOG_D(String.Format("Save persistence fields: {0}", persistenceFields));
                await SaveJson(persistenceFields);
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("Save: ", e);
                return false;
            }

            return true;
        }

        public async Task<PersistenceFields> Load()
        {
            DateTime timeBeforeLoadingPersistenceFields = DateTime.Now;
            LpLogger.LOG_I("PersistenceController.Load:  Loading all Persistence fields... (await LoadJson)");

            // A missing or unreadable file gives a fresh PersistenceFields with default values, so
            // the rest of Load never sees null.
            var persistenceFields = await LoadJson("JpersistenceFields") ?? new PersistenceFields();

            var timeSpan = DateTime.Now.Subtract(timeBeforeLoadingPersistenceFields);
            // Loads that take one second or less are logged as info and slower ones as warnings;
            // for example, 1.4 s logs a warning.
            if(timeSpan.TotalSeconds <= 1)
                LpLogger.LOG_I($"PersistenceController.Load: Loaded! ANALYSIS_LOADING_CLIENT_ID_FROM_FILE_TIME = {timeSpan:ss\\:ff} seconds");
            else
                LpLogger.LOG_W($"PersistenceController.Load: Loaded! ANALYSIS_LOADING_CLIENT_ID_FROM_FILE_TIME_TOO_LONG = {timeSpan:ss\\:ff} seconds");

            if (string.IsNullOrEmpty(persistenceFields.ClientId))
            {
                LpLogger.LOG_W("PersistenceCOntroller.Load:  ClientId is null or empty, trying to load client ID fields... (LoadLastClientId())");
                // This fallback is used only when the JSON holds no client id, such as on the
                // first run after an upgrade from storage that kept the id in model_data.
                persistenceFields.ClientId = await LoadLastClientId();
            }

            var allBuilds = GetAllBuilds();
            if (allBuilds.Count > 0)
            {
                // The highest marker wins only when no build was persisted; for example, build_120
                // and build_135 give 135.
                if (persistenceFields.AppBuild == 0) // Migrate AppBuild from cached builds.
                    persistenceFields.AppBuild = allBuilds.Max();
                // Marker files are deleted whenever any exist, even when AppBuild was already set.
                _cacheController.DeleteAllFilesWithPrefix("build_");
            }

            if (_cacheController.IsFileExists("IsSurveyShowed"))
            {
                LpLogger.LOG_I("PersistenceController.Load:  _cacheController.IsFileExists(LegacyIsSurveyShowedName ?!!");
                var stringIsSurveyShowed = await _cacheController.LoadAsync<string>("IsSurveyShowed");
                // The legacy file holds the flag as a string, which Convert.ToBoolean parses
                // before the file is deleted.
                persistenceFields.IsSurveyShowed = Convert.ToBoolean(stringIsSurveyShowed);
                _cacheController.Delete("IsSurveyShowed");
            }

            LpLogger.LOG_D(String.Format("PersistenceController.Load() finished! {0}", persistenceFields));

            return persistenceFields;
        }

        private async Task<PersistenceFields> LoadJson(string fileName)
        {
            // Reading uses no type-name handling and ignores unknown members, so extra JSON
            // properties do not stop loading.
            var baseJsonSerializer = new JsonSerializer
            {
                TypeNameHandling = TypeNameHandling.None,
                MissingMemberHandling = MissingMemberHandling.Ignore,
            };
            var jsonCashController = new JsonCacheController(_cacheController.Directory, baseJsonSerializer);

            try
            {
                // Any load error is logged and turned into a null return.
                return await jsonCashController.LoadAsync<PersistenceFields>(fileName);
            }
            catch (Exception exception)
            {
                LpLogger.LOG_E("LoadJson: ", exception);
            }
            return null;
        }

        private async Task SaveJson(PersistenceFields persistenceFields)
        {
            // Writing embeds type names for all objects, unlike the read settings in LoadJson.
            var jsonSerializer = new JsonSerializer
            {
                TypeNameHandling = TypeNameHandling.All,
            };

            var jsonCashController = new JsonCacheController(_cacheController.Directory, jsonSerializer);
            try
            {
                await jsonCashController.SaveAsync("JpersistenceFields", persistenceFields);
            }
            catch (Exception exception)
            {
                LpLogger.LOG_E("SaveJson: ", exception);
            }
        }

        /// <summary>
        /// Looks for a legacy client id in two places, first the cache directory and then isolated
        /// storage. Whichever source is found is deleted after reading.
        /// </summary>
        private async Task<string> LoadLastClientId()
        {
            string content = null;
            try
            {
                content = await _cacheController.LoadAsync<string>("model_data");
                if (!string.IsNullOrWhiteSpace(content))
                {
                    LpLogger.LOG_I("Got last client id from IronMan - Kraken versions");
                    _cacheController.Delete("model_data");
                    // A value from the cache is returned as stored, without the decoding applied
                    // to the isolated storage value below.
                    return content;
                }
            }
            catch {
                // Ignore
                // Nothing to do
            }

            try
            {
                using (var fileReader = new System.IO.StreamReader(IsolatedStorageFile.GetUserStoreForApplication().OpenFile("model_data", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
                {
                    content = await fileReader.ReadToEndAsync();
                }
                // Whitespace-only content returns before the file is deleted, so that file is left
                // in place.
                if (string.IsNullOrWhiteSpace(content)) return null;
                LpLogger.LOG_I("Got last client id from Hercules version");

                if(content.StartsWith("<string xmlns"))
                {
                    // The stored value may be wrapped in a DataContract string element, which is
                    // stripped to leave the bare Base64 text.
                    content = content.Replace("<string xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">", "").Replace("</string>", "");
                }

                IsolatedStorageFile.GetUserStoreForApplication().DeleteFile("model_data");
            }
            catch (Exception)
            {
                LpLogger.LOG_D("Cannot read client id from isolated storage model_data");
            }

            if (string.IsNullOrWhiteSpace(content)) return null;
            // The Base64 text is decoded, decrypted and read as UTF-8. This happens outside the
            // try, so bad input throws to the caller of Load.
            return System.Text.Encoding.UTF8.GetString(Crypto.Decrypt(Convert.FromBase64String(content)));
        }

        /// <summary>
        /// Collects build numbers from cache files named build_&lt;number&gt;. Each path has the
        /// cache directory and separator removed, and then the prefix; for example, build_42 gives
        /// 42 and build_beta is skipped.
        /// </summary>
        private List<int> GetAllBuilds()
        {
            var builds = new List<int>();
            var buildFiles = _cacheController.GetFilesWithPattern("", "build_*");
            foreach (var buildFile in buildFiles)
            {
                var fileName = buildFile.Replace(_cacheController.Directory + IOPath.DirectorySeparatorChar, "");
                if (!fileName.StartsWith("build_")) continue;
                var strBuild = fileName.Replace("build_", "");
                int intBuild;
                if (!Int32.TryParse(strBuild, out intBuild)) continue;
                LpLogger.LOG_I("Prev build found: " + intBuild);
                builds.Add(intBuild);
            }
            return builds;
        }
    }

    /// <summary>
    /// Holds the flags and counters that are saved as JSON. ToString lists every property except
    /// IsSurveyShowed.
    /// </summary>
    public class PersistenceFields
    {
        public string ClientId { get; set; }
        public int AppBuild { get; set; }

        private bool _firstContentTaskWasDone;
        public bool FirstContentTaskWasDone
        {
            get { return _firstContentTaskWasDone; }
            set { _firstContentTaskWasDone = value; }
        }

        public bool AuthorizationWasDone { get; set; }

        private bool _isSurveyShowed;
        public bool IsSurveyShowed
        {
            get { return _isSurveyShowed; }
            set { _isSurveyShowed = value; }
        }

        public bool WasSlideshowShown { get; set; }

        public int LaunchCount { get; set; }

        public override string ToString()
        {
            return "ClientId: " + ClientId + "\n"
                   + $"{nameof(AppBuild)}: {AppBuild}\n"
                   + $"{nameof(FirstContentTaskWasDone)}: {FirstContentTaskWasDone}\n"
                   + $"{nameof(AuthorizationWasDone)}: {AuthorizationWasDone}\n"
                   + $"{nameof(WasSlideshowShown)}: {WasSlideshowShown}\n"
                   + $"{nameof(LaunchCount)}: {LaunchCount}";
        }
    }
}
