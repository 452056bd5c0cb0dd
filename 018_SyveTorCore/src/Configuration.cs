/*
 * Settings object holding a fixed partner number and server given at construction, a language
 * number that may change later, and a read-only debug flag.
 */
using SyveTor.Core.Network;

namespace SyveTor.Core
{
    public class Configuration
    {
        public int PartnerId { get; }
        public int LanguageId { get; set; }

        private readonly bool _debug;

        public bool Debug => _debug;
        public Server Server { get; }

        public Configuration(int partnerId, Server server)
        {
            PartnerId = partnerId;
            Server = server;
        }
    }
}
