/*
 * Holds one process-wide static flag, ShowCouponId, which starts as false.
 */
namespace TorriDor.Droid.Screens
{
    public static class DebugConfigurations
    {
        public static bool ShowCouponId;
    }
}
