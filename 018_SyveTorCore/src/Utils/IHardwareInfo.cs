/*
 * Declares the device information the core reads: model, OS name, version and fingerprint,
 * platform number and several identifiers. It also writes device details and registration extras
 * into XML. PreparePlatformIdentifiers returns a Task and is the only asynchronous member.
 */
using System.Xml;

namespace SyveTor.Core.Utils
{
    public interface IHardwareInfo
    {
        string GetModel();

        string GetOSName();

        string GetOSVersion();
        
        int GetPlatformNumber();

        string GetDeviceId();

        bool IsAdTrackingEnabled();

        string GetBuildSerial();

        string GetDeviceIdAndroid();

        string GetVendorId();

        string GetAdvertisingId();

        void WriteXmlSpecificDeviceInfo(XmlWriter writer, bool withCheckFiles);

        void WriteImeis(XmlWriter writer);
        
        string GetOSFingerprint();

        void WriteXmlRegisterExtraInformation(XmlWriter writer);

        System.Threading.Tasks.Task PreparePlatformIdentifiers();

        string GetDeviceDrmId();
    }
}
