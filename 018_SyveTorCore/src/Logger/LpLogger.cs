using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.Core.Logger
{
    public class Log
    {
        public LogLevel Level { get; set; }
        public DateTime Time { get; set; }
        public string Message { get; set; }

        public override string ToString() => $"{Time:O} {Level} {Message}";
    }

    /// <summary>
    /// The app's log: every LOG_* call is kept (the newest MaxLogs entries) and written to the
    /// debug output. As a module it holds the log settings in LoggerModel.
    /// </summary>
    public class LpLogger : BaseModule<LpLogger, LoggerModel>
    {
        private const int MaxLogs = 1000;

        private const int LogsPackSize = 100;

        private static readonly LinkedList<Log> Logs = new LinkedList<Log>();

        public static string PartnerAndClientIdString =>
            Engine.Instance == null ? "" : $" PID={Engine.Instance.Configuration.PartnerId} CID={Engine.Instance.Credentials.PublicId}";

        public static void LOG_D(string message, Exception exception = null) => Add(LogLevel.Debug, message, exception);

        public static void LOG_I(string message, Exception exception = null) => Add(LogLevel.Info, message, exception);

        public static void LOG_W(string message, Exception exception = null) => Add(LogLevel.Warn, message, exception);

        public static void LOG_E(string message, Exception exception = null) => Add(LogLevel.Error, message, exception);

        public static List<Log> GetLogs()
        {
            lock (Logs)
            {
                return Logs.ToList();
            }
        }

        public void DeleteDatabase()
        {
            lock (Logs)
            {
                Logs.Clear();
            }
        }

        /// <summary>
        /// Posts the kept logs, oldest first, in packs of LogsPackSize to the log server of the
        /// model and stops at the first pack that fails. With deleteSentLogs every pack sent is
        /// removed from the kept logs. Returns false when a pack failed.
        /// </summary>
        public async Task<bool> SendLogsInPacksUntilDeletedOrFailedAsync(bool deleteSentLogs)
        {
            Model.LastSendingLogs = DateTime.Now;
            var logs = GetLogs();
            for (var i = 0; i < logs.Count; i += LogsPackSize)
            {
                var pack = logs.Skip(i).Take(LogsPackSize).ToList();
                var response = await new LpTask<LogResponse>().ExecuteAsync(new LogsRequest(Model.LogServer, pack));
                if (!response.Ok)
                {
                    return false;
                }

                Model.LastSuccessfulLogsSentDateTime = DateTime.Now;
                if (deleteSentLogs)
                {
                    lock (Logs)
                    {
                        foreach (var log in pack)
                        {
                            Logs.Remove(log);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The user's report of an error: the message is logged and the logs are sent to the log
        /// server in the background, from where support receives them.
        /// </summary>
        public void SendErrorLogsViaEmail(string message)
        {
            LOG_E(message);
            _ = SendLogsInPacksUntilDeletedOrFailedAsync(true);
        }

        private static void Add(LogLevel level, string message, Exception exception)
        {
            var log = new Log
            {
                Level = level,
                Time = DateTime.Now,
                Message = exception == null ? message : message + ": " + exception
            };
            lock (Logs)
            {
                Logs.AddLast(log);
                if (Logs.Count > MaxLogs)
                {
                    Logs.RemoveFirst();
                }
            }

            System.Diagnostics.Debug.WriteLine(log);
        }

        /// <summary>
        /// One pack of logs, posted as JSON with the partner and client ids.
        /// </summary>
        private class LogsRequest : BaseLpJsonRequest
        {
            private readonly string _url;
            private readonly List<Log> _logs;

            public LogsRequest(string url, List<Log> logs)
            {
                _url = url;
                _logs = logs;
            }

            public override HttpMethod Method => HttpMethod.Post;

            public override string Url => _url;

            protected override void WriteJson()
            {
                JObject["partnerId"] = Engine.Instance.Configuration.PartnerId;
                JObject["clientId"] = Engine.Instance.Credentials.PublicId;
                JObject["logs"] = new JArray(_logs.Select(log => new JObject
                {
                    ["time"] = log.Time.ToString("O"),
                    ["level"] = log.Level.ToString(),
                    ["message"] = log.Message
                }));
            }
        }
    }
}
