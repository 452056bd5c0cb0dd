/*
 * Wraps engine feature-flag lookups as yes/no checks for multicode and short QR code values.
 */
namespace SyveTor.Loyalty
{
    public static class Feature 
    {
        public static bool IsMulticodeActive () {
            // Either flag alone turns multicode on.
            return Core.Engine.Instance.IsFeatureActive("teaspoon-integration") || Core.Engine.Instance.IsFeatureActive("multicode");
        }

        public static bool IsUsingShortQrCodeValueActive () {
            return Core.Engine.Instance.IsFeatureActive("qrcode_from_rkeeper");
        }
    }
}
