/*
 * Persisted state of the geofencing module: the zones last received from the server, their
 * version, the enabled flag and a deadline before which geofencing stays disabled.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Geofencing.Model;

namespace SyveTor.Geofencing
{
    [Serializable]
    public class GeofencingModel : IModuleModel
    {
        public int CacheVersion => 7;

        public long DisableTimestamp { get; set; }
        public long Version { get; set; }
        public bool Enabled { get; set; }
        public List<GeofenceZone> GeofenceZones { get; set; } = new List<GeofenceZone>();
    }
}
