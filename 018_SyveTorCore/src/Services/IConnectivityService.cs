/*
 * Reports whether a network connection can be made right now.
 */
namespace SyveTor.Core.Services
{
    public interface IConnectivityService
    {
        bool CanConnect();
    }
}
