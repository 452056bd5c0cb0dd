/*
 * JSON request base: subclasses fill the shared JObject in WriteJson, and GenerateBody serializes
 * it as the body text.
 */
using Newtonsoft.Json;
using SyveTor.Core.Utils;
using Newtonsoft.Json.Linq;
using SyveTor.Core.Web;

namespace SyveTor.Core.Tasks
{
    public abstract class BaseLpJsonRequest : BaseLpWebRequest
    {
        public readonly JObject JObject;

        protected BaseLpJsonRequest()
        {
            JObject = new JObject();
        }

        public override WebDataFormat RequestFormat => WebDataFormat.Json;

        /// <summary>
        /// Runs WriteJson on the same JObject on each call, so a second call writes into data that
        /// is already filled.
        /// </summary>
        public override string GenerateBody()
        {
            WriteJson();
            return JObject.ToString();
        }

        protected abstract void WriteJson();
    }
}
