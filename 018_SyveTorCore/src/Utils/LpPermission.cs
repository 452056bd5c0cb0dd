/*
 * Device permissions referred to by the core: phone state, location and reading storage.
 */
namespace SyveTor.Core.Utils
{
    public enum LpPermission
    {
        PhoneState,
        Location,
        ReadStorage
    }
}
