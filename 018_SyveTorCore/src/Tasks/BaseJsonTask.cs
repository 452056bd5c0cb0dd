/*
 * Adapts BaseTask's string-response parsing to JSON: the internal string overload parses the body
 * into a JObject and passes it to the abstract JObject overload that subclasses implement.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace SyveTor.Core.Tasks
{
    public abstract class BaseJsonTask : BaseTask
    {
        public abstract void ParseAndApply(JObject root);

        internal override void ParseAndApply(string response)
        {
            if (string.IsNullOrWhiteSpace(response))
            {
                // A blank or whitespace response reaches subclasses as a null root, so overrides
                // must handle null.
                ParseAndApply((JObject)null);
                return;
            }

            var result = JObject.Parse(response); 

            ParseAndApply(result);
        }

        public BaseJsonTask(HttpMethod method, bool isNecessaryTask = false) : base(DataFormat.Json, method, isNecessaryTask)
        {
        }

        public override bool ShouldDecryptRequest()
        {
            // Responses are decrypted exactly when requests are encrypted.
            return ShouldEncryptRequest();
        }
    }
}
