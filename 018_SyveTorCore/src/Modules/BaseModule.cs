/*
 * Common base for feature modules. Each holds a frontend, a module type and a cache object of type
 * T that is loaded, saved and deleted through T's own persistence methods. Integration points for
 * sync requests and responses, card parsing, the sidebar, the main screen, promo codes, URLs,
 * presents and resumed tasks are virtual hooks. Their defaults do nothing and return false, null,
 * zero or an empty list, so subclasses override only what they use. Image downloading is shared
 * and waits until the engine reports that the first content task was done.
 */
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using System;
using System.Collections.Generic;
using System.Xml;
using SyveTor.Core.Model;
using System.Xml.Linq;
using System.Threading.Tasks;

namespace SyveTor.Core.Modules
{
    public abstract class BaseModule<T, F> : IModule
        where T : LpSerializable<T>, new()
        where F : IModuleFrontend
    {
        public F Frontend { get; internal set; }

        public ModuleType Type { get; set; }

        /// <summary>
        /// Starts as a new T, so reads before Load see an empty instance rather than null.
        /// </summary>
        public T CachedData { get; internal set; } = (T) Activator.CreateInstance(typeof(T));

        public MultiplyActionPreventer ActionPreventer = new MultiplyActionPreventer(1500);

        protected BaseModule(F frontend, ModuleType type)
        {
            Type = type;
            Frontend = frontend;

            LpLogger.LOG_D($"create module: {Type}");
        }

        public void Load()
        {
            T tmpData = (T) Activator.CreateInstance(typeof(T));

            // Load runs on a throwaway instance, and its return value replaces the cache; a null
            // result falls back to a fresh T below.
            CachedData = tmpData.Load();
            if (CachedData == null)
            {
                CachedData = (T) Activator.CreateInstance(typeof(T));
            }

            // Runs on both paths, whether the data was loaded or newly created.
            CachedData.LoadPersistenceFields();
        }

        public void Save()
        {
            CachedData?.Save();
        }

        public void Delete()
        {
            CachedData?.Delete();

            // After deletion the cache matches what Load yields when nothing is stored: a fresh T
            // with persistence fields loaded.
            CachedData = (T) Activator.CreateInstance(typeof(T));
            CachedData.LoadPersistenceFields();
        }

        public virtual void WriteInformationInSyncRequest(XmlWriter writer)
        {
            // nothing
        }

        public virtual bool ProceedWithSyncResponse(XElement response)
        {
            // nothing

            return false;
        }

        public virtual Card ParseCard(XElement element, string type)
        {
            // nothing

            return null;
        }

        public virtual void AddButtonToSidebarIfNeeded(List<SidebarItem> menuItems)
        {
            // nothing
        }

        public virtual List<IMainScreenElement> AddSpecificCardsOnMainScreen()
        {
            // nothing

            return null;
        }

        public abstract void Dispose();

        public virtual void OnScreenOpened(ApplicationScreenType screenType)
        {
            // nothing
        }

        /// <summary>
        /// The default result is (false, null).
        /// </summary>
        public virtual async Task<ValueTuple<bool, string>> HandleCustomPromoCode(string code)
        {
            // nothing

            return new ValueTuple<bool, string>(false, null);
        }

        public virtual bool OpenUrlHandle(string url, bool openInFullBrowser)
        {
            // nothing

            return false;
        }

        public virtual async Task<bool> HandleOpenUrlCardTriggered(int cardId, string url)
        {
            // nothing

            return false;
        }

        /// <summary>
        /// Returns whatever the engine's image service returns for GetImages(), or 0 when the first
        /// content task has not been done. With the default GetImages the list passed is empty.
        /// </summary>
        public int DownloadImages()
        {
            if (Engine.Instance.PersistenceFields.FirstContentTaskWasDone)
            {
                return Engine.Instance.Images.DownloadImages(GetImages());
            }
            else
            {
                LpLogger.LOG_I($"{GetType()} try DownloadImages but FirstContentTaskWasDone is false");
            }

            return 0;
        }

        public virtual List<LPImage> GetImages()
        {
            // nothing

            return new List<LPImage>();
        }

        public virtual void ExecuteResumingTasks()
        {
            // nothing
        }

        public virtual void OnGetPresent(int presentId)
        {
            // nothing
        }

        public virtual bool OnGetDoItem(string uuid)
        {
            // nothing

            return false;
        }

        public virtual void ExecuteTaskBySyncCommand()
        {
            // nothing
        }

        /// <summary>
        /// The default section id is 0.
        /// </summary>
        public virtual int GetSectionIdForSpecialCard()
        {
            return 0;
        }
    }
}
