/*
 * Cached logger state, cache version 2, holding log-sending timestamps and a log server address
 * derived from the configured server.
 */
using System;
using SyveTor.Core.Analytics;
using SyveTor.Core.Modules;

namespace SyveTor.Core.Logger
{
    [Serializable]
    public class LoggerModel : IModuleModel
    {
        public int CacheVersion => 2;

        public DateTime LastSendingLogs { get; set; }
        public DateTime LastSuccessfulLogsSentDateTime { get; set; }
        public string LogServer { get; set; }

        /// <summary>
        /// Field initializers run before the constructor body, so Engine.Instance and its
        /// Configuration must already exist whenever this model is created.
        /// </summary>
        private LogLevel _fileLogLevel = Engine.Instance.Configuration.Debug ? LogLevel.Debug : LogLevel.Info;

        public LoggerModel()
        {
            LogServer = Engine.Instance.Configuration.Server.Combine("logwriter/logs/clients");
        }
    }
}
