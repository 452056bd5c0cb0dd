/*
 * One response header as a name and a value; ToString prints "Name=Value".
 */
namespace SyveTor.Base
{
    public class WebHeader
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return $"{Name}={Value}";
        }
    }
}
