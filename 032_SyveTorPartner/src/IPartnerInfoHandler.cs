/*
 * Contract for modules that receive the raw partner-info XML root element after the model is
 * filled.
 */
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Modules;

namespace SyveTor.Partner
{
    public interface IPartnerInfoHandler
    {
        void ProceedWithPartnerInfoResponse(XElement element);
    }
}
