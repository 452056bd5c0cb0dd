/*
 * Optional XML task that posts to the sync-geofences endpoint of the server matching the persisted
 * server URL. On a reply it replaces the engine's geofencing module with a new one for the reply's
 * version, records that version in the content, and stores the zones and the current client id. It
 * then saves the module and asks the frontend to refresh its zones.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Geofencing
{
	public class SyncGeofencesTask : BaseXmlTask
	{
		public SyncGeofencesTask() : base(mandatory: false) { }

		public override string GetUrl()
		{
			return Server.GetServerByUrl(Engine.Instance.PersistenceFields.ServerUrl).UrlPost + "/sync-geofences";
		}

        public override string GenerateRequest()
        {
			var request = new SyncGeofencesRequest();
			return request.GenerateRequestAndCatchExceptions();
		}

		public override void ParseAndApply (XElement root)
		{
			var response = new SyncGeofencesResponse(root);
			// A new module is built on each sync, so the state of the previous one is dropped.
			// Save runs only after the zones and client id are set, so the saved copy includes
			// them.
			Engine.Instance.GeofencingModule = new GeofencingModule(response.Version);
			Engine.Instance.Content.GeofenceVersion = response.Version;
			Engine.Instance.GeofencingModule.GeofenceZones = response.GeofenceZones;
			LpLogger.LOG_I("Geozones were updated. Count: " + Engine.Instance.GeofencingModule.GeofenceZones.Count);
			Engine.Instance.GeofencingModule.SavedClientId = Engine.Instance.User.ClientId;
			Engine.Instance.GeofencingModule.Save();
			LpBackend.Instance.Frontend.UpdateGeofenceZones();
		}
	}
}
