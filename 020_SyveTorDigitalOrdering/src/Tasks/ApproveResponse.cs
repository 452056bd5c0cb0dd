using System;
using SyveTor.Core.Tasks;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
    /// <summary>
    /// Whether the server accepted the approval, its message when not, and the order's new version
    /// and status text when it did.
    /// </summary>
    public class ApproveResponse : BaseLpJsonResponse
    {
        public bool Accepted { get; private set; }

        public string Message { get; private set; }

        public long Version { get; private set; }

        public string StatusString { get; private set; }

        protected override void ParseJson(JObject root)
        {
            Accepted = root.Value<bool?>("accepted") ?? false;
            Message = root.Value<string>("resultText");
            Version = root.Value<long?>("version") ?? 0;
            StatusString = root.Value<string>("statusString");
        }
    }
}
