/*
 * Gives each feature module a cached model and do-nothing defaults for every engine hook. The
 * model starts as a fresh TModel. LoadAsync replaces it only when the cache controller has a file
 * under CacheFileName and returns a non-null model. SaveAsync writes it back and Delete resets it.
 * Load and Save block on their async forms. Subclasses override only the hooks they need, and the
 * base answers false, null, 0 or an empty list.
 */
using SyveTor.Backend.UI;
using SyveTor.Backend.UI.LpViews;
using SyveTor.Content.Model;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using SyveTor.Images.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Core.Modules
{
    /// <summary>
    /// Base for feature modules: holds the module's model, which is cached under the module's
    /// name and the model's CacheVersion. The one instance of each module is the one registered
    /// with the engine.
    /// </summary>
    public abstract class BaseModule<TModule, TModel> : IModule
        where TModule : IModule
        where TModel : IModuleModel, new()
    {
        /// <summary>
        /// Null, the type's default, before the engine exists; otherwise whatever module of type
        /// TModule the engine holds.
        /// </summary>
        public static TModule Instance => Engine.Instance == null ? default(TModule) : Engine.Instance.GetModule<TModule>();

        public virtual TModel Model { get; protected set; } = new TModel();

        public virtual bool Enabled => true;

        public ModuleType Type { get; protected set; }

        /// <summary>
        /// Built from the current Model, so module type MenuModule with CacheVersion 3 maps to
        /// "MenuModule_3". Changing CacheVersion points loads and saves at a new file, and the old
        /// one is no longer read.
        /// </summary>
        protected string CacheFileName => $"{typeof(TModule).Name}_{Model.CacheVersion}";

        /// <summary>
        /// Runs the load off the caller's thread, so a caller on the UI loop does not wait on a
        /// continuation that needs that loop.
        /// </summary>
        public void Load()
        {
            // GetResult rethrows the load's own exception rather than an AggregateException, and
            // the bool result is dropped.
            Task.Run(LoadAsync).GetAwaiter().GetResult();
        }

        public virtual async Task<bool> LoadAsync()
        {
            var cacheController = Engine.Instance.CacheController;
            // Both early returns leave Model as it was, either the fresh default or an earlier
            // load.
            if (!cacheController.IsFileExists(CacheFileName))
            {
                return false;
            }

            var model = await cacheController.LoadAsync<TModel>(CacheFileName);
            if (model == null)
            {
                return false;
            }

            Model = model;
            return true;
        }

        public void Save()
        {
            Task.Run(SaveAsync).GetAwaiter().GetResult();
        }

        /// <summary>
        /// No false path here: it answers true once the cache controller's save has been awaited.
        /// </summary>
        public virtual async Task<bool> SaveAsync()
        {
            await Engine.Instance.CacheController.SaveAsync(CacheFileName, Model);
            return true;
        }

        public virtual void Delete()
        {
            // The file name is taken before Model is reset, so the file removed is the one named
            // by the old model's CacheVersion.
            Engine.Instance.CacheController.Delete(CacheFileName);
            Model = new TModel();
        }

        public virtual void Dispose()
        {
        }

        public virtual void OnScreenOpened(ApplicationScreenType screenType)
        {
        }

        public virtual void AddButtonToSidebarIfNeeded(List<SidebarItem> menuItems)
        {
        }

        public virtual void WriteInformationInSyncRequest(XmlWriter writer)
        {
        }

        public virtual bool ProceedWithSyncResponse(XElement response)
        {
            return false;
        }

        public virtual Card ParseCard(XElement element, string type)
        {
            return null;
        }

        public virtual List<IMainScreenElement> AddSpecificCardsOnMainScreen()
        {
            return null;
        }

        public virtual Task<bool> HandleOpenUrlCardTriggered(int cardId, string url)
        {
            return Task.FromResult(false);
        }

        public virtual List<LPImage> GetImages()
        {
            return new List<LPImage>();
        }

        public virtual Task<(bool, string)> HandleCustomPromoCode(string code)
        {
            return Task.FromResult<(bool, string)>((false, null));
        }

        public virtual bool OpenUrlHandle(string url, bool openInFullBrowser)
        {
            return false;
        }

        public virtual void ExecuteResumingTasks()
        {
        }

        public virtual void OnGetPresent(int presentId)
        {
        }

        public virtual bool OnGetDoItem(string uuid)
        {
            return false;
        }

        public virtual void ExecuteTaskBySyncCommand()
        {
        }

        public virtual int GetSectionIdForSpecialCard()
        {
            return 0;
        }
    }
}
