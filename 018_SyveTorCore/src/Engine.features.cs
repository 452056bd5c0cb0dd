using SyveTor.Core.Modules;

namespace SyveTor.Core
{
    public partial class Engine
    {
        /// <summary>
        /// Hands on to the digital ordering module; without one there is nothing to refresh.
        /// </summary>
        public void UpdateOrdersAndMainScreenIfNeeded(bool isNeedToUpdateMainScreen)
        {
            GetModule<IDigitalOrderingModuleHandler>()?.UpdateOrdersAndMainScreenIfNeeded(isNeedToUpdateMainScreen);
        }
    }
}
