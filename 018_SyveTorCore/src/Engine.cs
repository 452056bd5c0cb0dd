/*
 * Holds the single engine that the platform app creates with Initialize. The engine builds its
 * configuration, cache, web and connectivity services from what ISyveTorCore supplies, and it
 * keeps the modules that AddModule registers. LoadAllAsync reads the engine's own model from the
 * cache and then loads each module; Save and DeleteAll write or reset that model, which carries
 * the credentials, features, time offset and first-sync flag. RegisterAsync and SyncAsync run a
 * request task and, on success, store the server timestamp and save. Start only sets the state and
 * passes the application flow to the backend module.
 */
using SyveTor.Backend;
using SyveTor.Backend.PersistentCache;
using SyveTor.Content;
using SyveTor.Core.Auth;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Network;
using SyveTor.Core.Services;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.CoreImpl.Cache;
using SyveTor.CoreImpl.Web;
using SyveTor.Geofencing;
using SyveTor.Images;
using SyveTor.Partner;
using SyveTor.Texts;
using SyveTor.User;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SyveTor.Core
{
    /// <summary>
    /// Initialize sets Initialized, Start sets Started and Stop sets Stopped; Start may set Started
    /// again after Stop.
    /// </summary>
    public enum EngineState
    {
        Uninitialized,
        Initialized,
        Started,
        Stopped
    }

    /// <summary>
    /// The hub of the core: holds the platform, the configuration, the credentials and the
    /// modules that the frontend creates, and runs registration and sync against the server.
    /// Data that a module holds is read from that module; the engine keeps no copy of it.
    /// </summary>
    public partial class Engine
    {
        /// <summary>
        /// Null until Initialize runs; a second Initialize replaces the engine, and the new engine
        /// starts with an empty module list.
        /// </summary>
        private static Engine _instance;

        public static Engine Instance => _instance;

        /// <summary>
        /// Kept in AddModule order; lookups return the first match, so with two modules of one type
        /// the earlier one wins, and loading and deleting visit the modules in this order.
        /// </summary>
        private readonly List<IModule> _modules = new List<IModule>();

        private const string EngineFileName = "Engine";

        public EngineState EngineState { get; private set; } = EngineState.Uninitialized;

        public ISyveTorCore Core { get; }

        public Platform Platform => Core.Platform;

        public Configuration Configuration { get; }

        public EngineModel Model { get; private set; } = new EngineModel();

        public ICacheController CacheController { get; }

        public IWebController WebController { get; }

        public IConnectivityService ConnectivityService { get; }

        public Analytics.Analytics Analytics { get; } = new Analytics.Analytics();

        /// <summary>
        /// The texts of the current language, as the texts module holds them.
        /// </summary>
        public TextsModel Texts => TextsModule.Instance?.Model;

        public List<string> Features => Model.Features;

        // The modules that hold the data that callers of the engine read.
        public PartnerModule Partner => PartnerModule.Instance;

        public UserModule User => UserModule.Instance;

        public ContentModule Content => ContentModule.Instance;

        public ImagesModule Images => ImagesModule.Instance;

        public GeofencingModule GeofencingModule => GeofencingModule.Instance;

        public PersistenceFields PersistenceFields => BackendModule.Instance?.PersistenceFields;

        public bool IsLoaded { get; private set; }

        public DateTime LastAppLaunchStartDateTime { get; private set; }

        public DateTime LastSyncTryDateTime { get; private set; }

        /// <summary>
        /// Stored inside Model, so LoadAllAsync replaces it with the cached credentials and
        /// DeleteAllAsync drops it along with the old model.
        /// </summary>
        public Credentials Credentials
        {
            get => Model.Credentials;
            set => Model.Credentials = value;
        }

        public bool IsFirstInstallFromServer => Model.IsFirstInstallFromServer;

        public long FirstInstallTimestampFromServer => Model.FirstInstallTimestampFromServer;

        public bool IsAppHasSuccessfullyDownloadNecessaryContent => Model.FirstSyncWasDone;

        /// <summary>
        /// Core is assigned first because Platform, which is passed to ConnectivityService, reads
        /// it through Core.
        /// </summary>
        private Engine(ISyveTorCore core)
        {
            Core = core;
            Configuration = new Configuration(core.GetPartnerId(), Server.GetServerByUrl(core.GetServerUrl()));
            CacheController = new LpCacheController(core.GetRootDirectoryPath());
            WebController = new LpWebController();
            ConnectivityService = new ConnectivityService(Platform);
        }

        public static void Initialize(ISyveTorCore core)
        {
            _instance = new Engine(core);
            _instance.EngineState = EngineState.Initialized;
        }

        public void AddModule(IModule module)
        {
            _modules.Add(module);
        }

        /// <summary>
        /// Matches by assignability, so asking for an interface returns the first module that
        /// implements it, or default when none does.
        /// </summary>
        public T GetModule<T>()
        {
            return _modules.OfType<T>().FirstOrDefault();
        }

        public IModule GetModule(ModuleType type)
        {
            return _modules.FirstOrDefault(module => module.Type == type);
        }

        public List<T> GetModules<T>()
        {
            return _modules.OfType<T>().ToList();
        }

        public List<IModule> GetAllModules()
        {
            return _modules.ToList();
        }

        public bool IsFeatureActive(string feature)
        {
            return Model.Features.Contains(feature);
        }

        public bool IsRegistered()
        {
            return !string.IsNullOrEmpty(Credentials.ClientId);
        }

        public void SetLastAppLaunchStartDateTime(DateTime dateTime)
        {
            LastAppLaunchStartDateTime = dateTime;
        }

        public void SetFirstSyncWasDoneValue(bool value)
        {
            Model.FirstSyncWasDone = value;
        }

        /// <summary>
        /// Takes an offset such as "UTC+03:00"; one that does not parse keeps the offset held.
        /// </summary>
        public void SetTimeZoneOffset(string offset)
        {
            if (LpDateTime.TryParseTimeZoneOffset(offset, out var millis))
            {
                Model.TimeZoneOffsetMillis = millis;
            }
        }

        /// <summary>
        /// Starts the application flow: the backend module counts the launch, shows the splash
        /// screen, registers, syncs and shows the main screen.
        /// </summary>
        public void Start()
        {
            EngineState = EngineState.Started;
            // The returned task is discarded, so Start returns while the flow still runs; without
            // a backend module only the state changes.
            _ = BackendModule.Instance?.StartApplication();
        }

        public void Stop()
        {
            EngineState = EngineState.Stopped;
        }

        public void ProceedApp(SyncType syncType = SyncType.Default)
        {
            // Nothing happens when no module implements IProceedHandler.
            GetModule<IProceedHandler>()?.ProceedApp(syncType);
        }

        /// <summary>
        /// Starts a sync in the background; its reply reaches the modules as any sync's does.
        /// </summary>
        public void Sync(SyncType syncType = SyncType.Default)
        {
            _ = SyncAsync(syncType);
        }

        public async Task LoadAllAsync()
        {
            if (CacheController.IsFileExists(EngineFileName))
            {
                // A missing file keeps the current model, and a null load result is replaced by a
                // new one; either way the engine model is in place before the modules load.
                Model = await CacheController.LoadAsync<EngineModel>(EngineFileName) ?? new EngineModel();
            }

            foreach (var module in _modules)
            {
                // A module whose Load throws is logged and skipped so the rest still load;
                // IsLoaded is set even then.
                try
                {
                    module.Load();
                }
                catch (Exception e)
                {
                    LpLogger.LOG_E("Cannot load module " + module.GetType().Name, e);
                }
            }

            IsLoaded = true;
        }

        public void Save()
        {
            // Runs the asynchronous save on the thread pool and blocks until it completes, so an
            // exception from the save is rethrown to the caller here.
            Task.Run(() => CacheController.SaveAsync(EngineFileName, Model)).GetAwaiter().GetResult();
        }

        public async Task DeleteAllAsync()
        {
            CacheController.Delete(EngineFileName);
            // Replacing Model drops the credentials, features and first-sync flag that the old
            // model held.
            Model = new EngineModel();
            foreach (var module in _modules)
            {
                module.Delete();
            }

            // Every step above is synchronous; this await only lets the method keep its Task
            // signature.
            await Task.CompletedTask;
        }

        public void DeleteAll()
        {
            DeleteAllAsync().GetAwaiter().GetResult();
        }

        public async Task<RegisterResponse> RegisterAsync(string lastClientId)
        {
            var response = await new LpTask<RegisterResponse>().ExecuteAsync(new RegisterRequest(lastClientId));
            // A reply that is Ok but not Accepted is returned without storing the server timestamp
            // or saving.
            if (response.Ok && response.Accepted)
            {
                Model.TimeDiffClientServer = response.CurrentServerTimestamp;
                Save();
            }

            return response;
        }

        public async Task<SyncResponse> SyncAsync(SyncType syncType)
        {
            // Set before the request, so it records every try, including ones that fail.
            LastSyncTryDateTime = LpDateTime.Now;
            var response = await new LpTask<SyncResponse>().ExecuteAsync(new SyncRequest(syncType));
            if (response.Ok)
            {
                Model.TimeDiffClientServer = response.CurrentServerTimestamp;
                // Only a successful sync sets the flag that
                // IsAppHasSuccessfullyDownloadNecessaryContent reads; a failed sync changes
                // neither the model nor the saved file.
                Model.FirstSyncWasDone = true;
                Save();
            }

            return response;
        }
    }
}
