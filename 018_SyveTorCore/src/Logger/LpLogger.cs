using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Modules;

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
    }
}
