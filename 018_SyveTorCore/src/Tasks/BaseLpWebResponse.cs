/*
 * Response base that requires subclasses to parse and can replace Content with text decrypted from
 * RawBytes.
 */
using SyveTor.Core.Web;
using System.Text;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Tasks
{
    public abstract class BaseLpWebResponse : WebResponse
    {
        public abstract override void Parse();

        internal void Decrypt()
        {
            if (RawBytes != null && RawBytes.Length > 0)
            {
                // Trim strips NUL characters at both ends of the decoded text; null or empty
                // RawBytes leave Content unchanged.
                Content = Encoding.UTF8.GetString(Crypto.Decrypt(RawBytes)).Trim(new[] { '\0' });
            }
        }
    }
}
