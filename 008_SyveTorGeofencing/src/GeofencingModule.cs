/*
 * Module that keeps the geofence zones in its model and exchanges them with the server. During a
 * full sync it advertises the stored zone version. When a sync response contains update-geofences,
 * it fetches the zones again, saves the model and tells the platform callback to refresh.
 * Triggering a zone sends a request whose response may set a disable deadline, which
 * AreGeofencesEnabled then checks.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Geofencing.Model;
using SyveTor.Geofencing.Tasks;

namespace SyveTor.Geofencing
{
    public class GeofencingModule : BaseModule<GeofencingModule, GeofencingModel>, ISyncHandler
    {
        private readonly IGeofencingCallBack _callBack;
        public IList<GeofenceZone> GeofenceZones => Model.GeofenceZones;

        public GeofencingModule(IGeofencingCallBack callBack)
        {
            _callBack = callBack;
        }
        public override bool Enabled => Model.Enabled;

        /// <summary>
        /// True only when at least one zone is stored and server time in milliseconds has reached
        /// DisableTimestamp. With a deadline of 5000 and a server time of 4999 it returns false,
        /// and the default deadline of 0 never blocks.
        /// </summary>
        public bool AreGeofencesEnabled()
        {
            return
                Model.GeofenceZones.Count > 0 &&
                LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) >= Model.DisableTimestamp;
        }

        public void SetEnable(bool enabled)
        {
            Model.Enabled = enabled;
            Save();
        }

        public async Task<bool> GeofenceTriggered(string geofenceZoneId)
        {
            GeofenceTriggeredResponse response =
              await new LpTask<GeofenceTriggeredResponse>().ExecuteAsync(new GeofenceTriggeredRequest(geofenceZoneId));

            return response.Ok;
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // Do not send sync-geofence on minimal or background sync
            if (syncType.HasFlag(SyncType.Minimal) || syncType.HasFlag(SyncType.Background))
            {
                return;
            }
            // Send sync-geofence if a geofences version is known
            if (Model.Version > 0)
            {
                // With Version 7 the element written is <geofences version="7"/>.
                writer.WriteStartElement("geofences");
                writer.WriteAttributeString("version", Model.Version.ToString());
                writer.WriteEndElement();
            }
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            // Update geofences if requested
            if (element.Contains("update-geofences"))
            {
                // The sync is started without being awaited, so this method returns before the
                // zones are stored.
                SyncGeofencesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Update geofences in platform-provider
        /// </summary>
        public void UpdateGeofenceZones()
        {
            _callBack.UpdateGeofenceZones();
        }

        public async Task<bool> SyncGeofencesAsync()
        {
            SyncGeofencesResponse response =
                await new LpTask<SyncGeofencesResponse>().ExecuteAsync(new SyncGeofencesRequest());

            if (response.Ok)
            {
                // The received list replaces the stored zones whole, and any zone the response
                // failed to parse is absent from it.
                Model.Version = response.Version;
                Model.GeofenceZones = response.GeofenceZones;

                await SaveAsync();

                LpLogger.LOG_I($"Geozones were updated. Count: {Model.GeofenceZones.Count}");

                UpdateGeofenceZones();
            }

            return response.Ok;
        }
    }
}
