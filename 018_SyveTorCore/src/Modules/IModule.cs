/*
 * Declares a pluggable feature module identified by its ModuleType. A module takes part in the app
 * lifecycle through loading, deletion, disposal and notices of screens being opened. It can add
 * sidebar items and main-screen cards, and it writes its own data into the sync request XML and
 * processes the XML response. It also parses card types, lists the images it needs, and can handle
 * custom promo codes, triggered open-URL cards and plain URLs.
 */
using SyveTor.Backend.UI;
using SyveTor.Backend.UI.LpViews;
using SyveTor.Content.Model;
using SyveTor.Core.Model;
using SyveTor.Images.Model;
using SyveTor.Core.UI;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Core.Modules
{
    public interface IModule
    {
        ModuleType Type { get; }

        void Load();

        void Delete();

        void Dispose();

        void OnScreenOpened(ApplicationScreenType screenType);

        void AddButtonToSidebarIfNeeded(List<SidebarItem> menuItems);

        void WriteInformationInSyncRequest(XmlWriter writer);

        bool ProceedWithSyncResponse(XElement response);

        Card ParseCard(XElement element, string type);

        List<IMainScreenElement> AddSpecificCardsOnMainScreen();

        Task<bool> HandleOpenUrlCardTriggered(int cardId, string url);

        List<LPImage> GetImages();

        Task<(bool, string)> HandleCustomPromoCode(string code);

        bool OpenUrlHandle(string url, bool openInFullBrowser);

        void ExecuteResumingTasks();

        void OnGetPresent(int presentId);

        bool OnGetDoItem(string uuid);

        void ExecuteTaskBySyncCommand();

        int GetSectionIdForSpecialCard();
    }
}
