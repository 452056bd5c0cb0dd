// Stand-in for Microsoft.AppCenter and Microsoft.AppCenter.Analytics (App Center SDK): the members the
// core calls. There is no App Center service here, so events and the user's identity are written to the
// trace output of the run instead of being sent; the events, the user id and the properties are also kept in Analytics.Events.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.AppCenter
{
    public class CustomProperties
    {
        internal Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public CustomProperties Set(string key, string value)
        {
            Properties[key] = value;
            return this;
        }
    }

    public static class AppCenter
    {
        public static void SetUserId(string userId)
        {
            Trace.WriteLine($"AppCenter user id: {userId}");
            Analytics.Analytics.Record($"user id {userId}");
        }

        public static void SetCustomProperties(CustomProperties customProperties)
        {
            Trace.WriteLine("AppCenter custom properties: " + string.Join(", ", customProperties.Properties.Select(p => $"{p.Key}={p.Value}")));
            Analytics.Analytics.Record("custom properties " + string.Join(", ", customProperties.Properties.Select(p => $"{p.Key}={p.Value}")));
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static readonly List<string> Events = new List<string>();

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            var text = name + (properties == null ? "" : " " + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}")));
            Trace.WriteLine("AppCenter event: " + text);
            Record(text);
        }

        internal static void Record(string text)
        {
            lock (Events)
            {
                Events.Add(text);
            }
        }
    }
}
