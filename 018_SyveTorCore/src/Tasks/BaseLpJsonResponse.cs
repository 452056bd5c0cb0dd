/*
 * JSON response base: Parse turns non-empty Content into a JObject and passes it to the subclass's
 * ParseJson.
 */
using Newtonsoft.Json.Linq;

namespace SyveTor.Core.Tasks
{
    public abstract class BaseLpJsonResponse : BaseLpWebResponse
    {        
        public override void Parse()
        {
            // Null or empty Content skips ParseJson; content that is not a JSON object makes
            // JObject.Parse throw.
            if (!string.IsNullOrEmpty(Content))
            {
                JObject jsonRoot = JObject.Parse(Content);
                ParseJson(jsonRoot);
            }
        }

        protected abstract void ParseJson(JObject jsonRoot);
    }
}
