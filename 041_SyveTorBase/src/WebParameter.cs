/*
 * One named request value together with the slot it goes in; ToString prints "Name=Value".
 */
namespace SyveTor.Base
{
    public class WebParameter
    {
        /// <summary>
        /// LpWebController maps each member to the RestSharp parameter type of the same name.
        /// </summary>
        public enum WebParameterType
        {
            Cookie,
            GetOrPost,
            UrlSegment,
            RequestBody,
            QueryString,
            HttpHeader
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public WebParameterType Type { get; set; }

        public override string ToString()
        {
            return $"{Name}={Value}";
        }
    }
}
