/*
 * Declares log storage: adding a log, listing logs, deleting some or all of them or the whole
 * database, and writing to the console.
 */
using System.Collections.Generic;

namespace SyveTor.Core.Logger
{
    public interface ILogger
    {
        void AddLog(Log log);

        void DeleteAllLogs();

        void DeleteLogs(Log[] logs);

        void DeleteDatabase();

        void ConsoleWrite(Log log);

        List<Log> GetLogs();
    }
}
