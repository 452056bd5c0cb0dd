/*
 * Builds a headless engine against a new BackendServer. TestCore answers the engine's host
 * questions with fixed values. TestApp starts the server, points Platform.HostName at its
 * generate_204 address, initializes Engine with the core and then adds an instance of each
 * concrete IModule type in the engine's assembly. Each module is built with its shortest
 * constructor, taking a JsonCacheController or TestImageSizes where asked and a RecordingFrontend
 * proxy for any other parameter, and controllable modules also get a controller.
 * RecordingFrontend.Calls is one static log shared by every proxy: TestApp clears it on
 * construction, and the tests read it to see what the core asked to show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Cache;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.CoreImpl.Cache;
using SyveTor.Images.Model;
using SyveTor.Stubs.Server;

namespace SyveTor.Tests.Support
{
    /// <summary>
    /// A headless device for the core: the platform's answers, the settings of the app, and every
    /// module with its controller and a frontend that records what the core asks it to show.
    /// </summary>
    internal sealed class TestPlatform : Platform
    {
        /// <summary>
        /// Fixed answers of an Android phone with a 1080 by 1920 screen on Wi-Fi, with no vendor or
        /// advertising id and ad tracking off.
        /// </summary>
        public override PlatformType PlatformNumber => PlatformType.Android;
        public override string Model => "Test Device";
        public override string SystemVersion => "13";
        public override int AppBuild => 1093102;
        public override string AppVersion => "109.31.02";
        public override int ScreenWidthPx => 1080;
        public override int ScreenHeightPx => 1920;
        public override string DeviceId => "test-device";
        public override string VendorId => null;
        public override string AdvertisingId => null;
        public override string PlatformDeviceId => "test-device";
        public override string SystemFingerprint => "test";
        public override bool AdTrackingEnabled => false;
        public override bool IsAppHidden => false;
        public override string CacheDirectory => Path.GetTempPath();
        public override bool IsWiFiEnabled => true;
        public override bool IsCellularDataEnabled => false;
    }

    /// <summary>
    /// The image sizes a 1080-pixel-wide screen asks for.
    /// </summary>
    internal sealed class TestImageSizes : IImageSizes
    {
        /// <summary>
        /// Sizes follow a 1080-pixel-wide screen: full width (1080) for a card image, half (540)
        /// for preview cards and menu categories, a third (360) for menu items and a sixth (180)
        /// for icons.
        /// </summary>
        public ImageSize GetPreviewIconSize() => new ImageSize(180, 180);
        public ImageSize GetCardImageSize() => new ImageSize(1080, 600);
        public ImageSize GetDefaultPreviewCardSize() => new ImageSize(540, 300);
        public ImageSize GetMenuCategoryImageSize() => new ImageSize(540, 300);
        public ImageSize GetMenuItemPreviewImage() => new ImageSize(360, 360);
    }

    /// <summary>
    /// Hands the engine the server url, partner id and root directory given by TestApp, with Debug
    /// build mode; permission checks, frontend messages and saving server settings do nothing.
    /// </summary>
    internal sealed class TestCore : ISyveTorCore
    {
        private readonly string _serverUrl;
        private readonly int _partnerId;

        public TestCore(string serverUrl, string rootDirectory, int partnerId)
        {
            _serverUrl = serverUrl;
            _partnerId = partnerId;
            RootDirectory = rootDirectory;
        }

        public string RootDirectory { get; }
        public Platform Platform { get; } = new TestPlatform();
        public int GetPartnerId() => _partnerId;
        public string GetServerUrl() => _serverUrl;
        public string GetRootDirectoryPath() => RootDirectory;
        public BuildMode GetBuildMode() => BuildMode.Debug;
        /// <summary>
        /// Exiting only sets Exited, so a core that asks to exit does not end the test run.
        /// </summary>
        public void ExitApplication() => Exited = true;
        public bool Exited { get; private set; }
        /// <summary>
        /// The analytics tracker is a recording proxy too, so its calls land in the same Calls log
        /// as the frontends' calls.
        /// </summary>
        public ILpGoogleAnalyticsTracker GetLpGoogleAnalyticsTracker() => (ILpGoogleAnalyticsTracker)RecordingFrontend.Create(typeof(ILpGoogleAnalyticsTracker));
        public void CheckGeofencePermission() { }
        public void CheckDeviceAutoStartSettings() { }
        public bool IsConnectedViaProxy() => false;
        public bool IsInstalledOnSdCard() => false;
        public void CreateAndShowFrontendMessage(SyveTor.Core.Messages.Message message) { }
        public void SaveServerSettings(string serverUrl, int partnerId) { }
    }

    /// <summary>
    /// Records every call a frontend interface receives and answers with default values.
    /// </summary>
    public class RecordingFrontend : DispatchProxy
    {
        public static readonly List<string> Calls = new List<string>();

        /// <summary>
        /// Calls can come from several threads, so each method name is added under the list's lock.
        /// The answer is the return type's default: Activator gives 0 for an int or false for a
        /// bool, void is excluded because it cannot be created, and reference types get null.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            lock (Calls)
            {
                Calls.Add(targetMethod.Name);
            }

            var type = targetMethod.ReturnType;
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// DispatchProxy.Create exists only as a generic method, so it is found by name, with two
        /// type parameters and no arguments, closed over the requested type and RecordingFrontend,
        /// and invoked. DispatchProxy requires frontendType to be an interface.
        /// </summary>
        public static object Create(Type frontendType)
        {
            var create = typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create), 2, Type.EmptyTypes)
                                              .MakeGenericMethod(frontendType, typeof(RecordingFrontend));
            return create.Invoke(null, null);
        }
    }

    /// <summary>
    /// Starts the backend stand-in and an engine with all the core's modules, as the app's
    /// frontend does (LpBackend.Initialize with the modules of InitModules).
    /// </summary>
    internal sealed class TestApp : IDisposable
    {
        private readonly BackendServer _server;

        public TestCore Core { get; }

        public string ServerUrl => _server.Url;

        public TestApp(int? partnerId = null)
        {
            // Port 0 asks for any free port; the server's Url is what HostName, the core and
            // ServerUrl then use.
            _server = BackendServer.Start("http://127.0.0.1:0");
            Platform.HostName = _server.Url + "/generate_204";
            // Each TestApp gets its own root directory under the temp folder; when no partnerId is
            // given, the shared configuration's partner is used.
            Core = new TestCore(_server.Url, Path.Combine(Path.GetTempPath(), "syvetor-tests-" + Guid.NewGuid().ToString("N")), partnerId ?? SyveTor.Shared.Configuration.PartnerId);
            // Cleared before the engine starts so the log holds only this app's calls.
            RecordingFrontend.Calls.Clear();
            // Initialize must come first, because building the modules reads
            // Engine.Instance.CacheController's directory.
            Engine.Initialize(Core);
            // CreateModules is lazy, so each module is built and given its controller just before
            // AddModule receives it.
            foreach (var module in CreateModules())
            {
                Engine.Instance.AddModule(module);
            }
        }

        private static IEnumerable<IModule> CreateModules()
        {
            // Every non-abstract type in the engine assembly that implements IModule and is not an
            // open generic definition is created, so a new module type there is picked up here as
            // well.
            var moduleTypes = typeof(Engine).Assembly.GetTypes()
                .Where(type => typeof(IModule).IsAssignableFrom(type) && !type.IsAbstract && !type.IsGenericTypeDefinition);
            foreach (var type in moduleTypes)
            {
                // The platform parts a module is made with: a cache, else a recording stand-in.
                var constructor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
                // Only the shortest constructor is tried, and a parameterless one gets an empty
                // array. An IImageSizes parameter gets TestImageSizes, and any parameter left to
                // the proxy must be an interface type.
                var arguments = constructor.GetParameters()
                    .Select(parameter => parameter.ParameterType == typeof(ICacheController)
                        ? new JsonCacheController(Engine.Instance.CacheController.Directory)
                        : parameter.ParameterType == typeof(IImageSizes)
                            ? new TestImageSizes()
                            : RecordingFrontend.Create(parameter.ParameterType))
                    .ToArray();
                var module = (IModule)constructor.Invoke(arguments);
                SetController(module);
                yield return module;
            }
        }

        /// <summary>
        /// A ControllableModule gets a new controller of its controller type, on a recording
        /// frontend of its frontend type.
        /// </summary>
        private static void SetController(IModule module)
        {
            // Walks up the base types to the first closed ControllableModule<,,,>, whose third
            // type argument is the controller type and whose fourth is the frontend type. A module
            // without such a base is left without a controller.
            for (var type = module.GetType(); type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ControllableModule<,,,>))
                {
                    var arguments = type.GetGenericArguments();
                    // The controller type needs a public constructor that takes the frontend proxy
                    // as its only argument.
                    var controller = Activator.CreateInstance(arguments[2], RecordingFrontend.Create(arguments[3]));
                    type.GetMethod("SetController").Invoke(module, new[] { controller });
                    return;
                }
            }
        }

        public void Dispose()
        {
            // The server is stopped first. An IOException while deleting the folder, such as a
            // file still held open or a folder that was never created, leaves the folder behind
            // without failing the test.
            _server.Dispose();
            try
            {
                Directory.Delete(Core.RootDirectory, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
