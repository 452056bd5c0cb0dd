/*
 * Name, value and kind of one request part, such as a header, query item or body.
 */
namespace SyveTor.Core.Web
{
    public class WebParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public WebParameterType Type { get; set; }

        public enum WebParameterType
        {
            Cookie,
            GetOrPost,
            UrlSegment,
            RequestBody,
            QueryString,
            HttpHeader
        }

        /// <summary>
        /// Value is formatted with its ToString, so a null value gives "Name=".
        /// </summary>
        public override string ToString()
        {
            return $"{Name}={Value}";
        }
    }
}
