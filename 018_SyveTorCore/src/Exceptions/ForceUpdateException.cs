/*
 * XmlApiException fixed to the ForceUpdate type that also carries the UpdateInfo describing the
 * required update.
 */
using System;
using SyveTor.Core.Model;

namespace SyveTor.Core.Exceptions
{
    [Serializable]
    public class ForceUpdateException : XmlApiException
    {
        public UpdateInfo UpdateInfo { get; }

        public ForceUpdateException(UpdateInfo updateInfo) : base(ExceptionType.ForceUpdate)
        {
            UpdateInfo = updateInfo;
        }
    }
}
