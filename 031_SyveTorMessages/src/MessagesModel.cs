/*
 * Serializable model that persists server-sent messages, reporting cache version 7 through
 * CacheVersion.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Messages.Model.ServerMessages;

namespace SyveTor.Messages
{
    [Serializable]
    public class MessagesModel : IModuleModel
    {
        public int CacheVersion => CACHE_VERSION;

        private const int CACHE_VERSION = 7;
        public List<ServerMessage> Messages { get; } = new List<ServerMessage>();
    }
}
