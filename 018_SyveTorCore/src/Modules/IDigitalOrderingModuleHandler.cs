/*
 * Refreshes orders, and also the main screen when the flag is true.
 */
namespace SyveTor.Core.Modules
{
    public interface IDigitalOrderingModuleHandler
    {
        void UpdateOrdersAndMainScreenIfNeeded(bool isNeedToUpdateMainScreen);
    }
}
