/*
 * Hook receiving the root element of an accepted register response.
 */
using System.Xml.Linq;

namespace SyveTor.Core.Auth
{
    public interface IRegisterHandler
    {
        void ProceedWithRegisterResponse(XElement element);
    }
}
