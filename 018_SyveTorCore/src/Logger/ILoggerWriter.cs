/*
 * Log storage contract: adds logs and errors, writes to the console, reads all or a given count,
 * and deletes.
 */
using System;
using System.Collections.Generic;

namespace SyveTor.Core.Logger
{
    public interface ILoggerWriter
    {
        void TrackError(Exception ex, string description);

        void AddLog(Log log);

        void DeleteAllLogs();

        void DeleteLogs(List<Log> logs);

        void Delete();

        void ConsoleWrite(Log log);

        List<Log> GetLogs();

        List<Log> GetLogs(int count);
    }
}
