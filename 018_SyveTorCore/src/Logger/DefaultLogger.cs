/*
 * ILogger implementation that keeps and prints nothing: AddLog forwards to an empty ConsoleWrite,
 * deletions do nothing, and GetLogs returns a new empty list.
 */
using System.Collections.Generic;

namespace SyveTor.Core.Logger
{
	class DefaultLogger : ILogger
	{
		public DefaultLogger()
		{
		}

		public void AddLog(Log log)
		{
			ConsoleWrite(log);
		}

		public void ConsoleWrite(Log log)
		{
		}

		public void DeleteAllLogs()
		{
		}

		public void DeleteDatabase()
		{
		}

		public void DeleteLogs(Log[] logs)
		{
		}

		public List<Log> GetLogs()
		{
			return new List<Log>();
		}
	}
}
