/*
 * Maps the core's LpPermission values to Android manifest permission names, one case for each
 * value that has an Android permission; every other value yields null.
 */
using SyveTor.Core.Utils;

namespace TorriDor.Droid.Base.Utils
{
    public static class LpPermissionExtensions
    {
        /// <summary>
        /// The Android permission of the core's permission; null when Android asks for none.
        /// </summary>
        public static string ConvertPermission(this LpPermission permission)
        {
            switch (permission)
            {
                case LpPermission.Location:
                    // Location maps to fine (precise) location, not to coarse location.
                    return Android.Manifest.Permission.AccessFineLocation;
                case LpPermission.PhoneState:
                    return Android.Manifest.Permission.ReadPhoneState;
                case LpPermission.ReadStorage:
                    return Android.Manifest.Permission.ReadExternalStorage;
                // Any value without a case above, including ones added to the enum later, lands
                // here.
                default:
                    return null;
            }
        }
    }
}
