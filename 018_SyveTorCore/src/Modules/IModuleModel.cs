/*
 * Exposes a module model's cache version as an integer.
 */
namespace SyveTor.Core.Modules
{
    public interface IModuleModel
    {
        int CacheVersion { get; }
    }
}
