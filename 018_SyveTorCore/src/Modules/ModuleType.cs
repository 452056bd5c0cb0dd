/*
 * Feature modules an IModule can report through its Type property.
 */
namespace SyveTor.Core.Modules
{
    public enum ModuleType
    {
        DigitalOrdering,
        Payment,
        Loyalty,
        TieredLoyalty,
        Menu,
        GiftCertificates,
        Billing
    }
}
