/*
 * Serializable engine state: the clock offset against the server, the time zone offset,
 * first-install and first-sync markers, credentials and a feature list, with a fixed cache version
 * of 8.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;

namespace SyveTor.Core
{
    [Serializable]
    public sealed class EngineModel : IModuleModel
    {
        private long _timeDiffClientServer;

        public int CacheVersion => 8;

        public long TimeDiffClientServer
        {
            get { return _timeDiffClientServer; }
            // Stores the given server time minus the local time, not the value itself; for
            // example, server 1,000,500 ms and local 1,000,000 ms store 500. A warning is logged
            // only for offsets of one day (86,400,000 ms) or more, so negative offsets never log.
            set
            {
                _timeDiffClientServer = value - LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
                if (_timeDiffClientServer >= 1000 * 60 * 60 * 24)
                {
                    LpLogger.LOG_W("Too large difference between client and server timestamp");
                }
            }
        }

        public long TimeZoneOffsetMillis { get; set; }

        public bool IsFirstInstallFromServer { get; set; }
        public long FirstInstallTimestampFromServer { get; set; }
        public bool FirstSyncWasDone { get; set; }

        public Credentials Credentials { get; set; } = new Credentials();

        public List<string> Features { get; set; } = new List<string>();
    }
}
