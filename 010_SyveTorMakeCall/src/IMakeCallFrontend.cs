using SyveTor.Core.Modules;
using SyveTor.MakeCall.Model;

namespace SyveTor.MakeCall
{
    /// <summary>
    /// Интерфейсы фронтенда для модуля обратной связи.
    /// </summary>
    public interface IMakeCallFrontend : IModuleFrontend
    {
        /// <summary>
        /// Переключение экрана.
        /// </summary>
        void ShowMakeCallCardScreen(MakeCallCard makeCallCard);
    }
}
