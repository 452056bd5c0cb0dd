/*
 * Records a user action as its Analytics.UserActionTypes number plus parent and object ids, which
 * default to 0.
 */
using Newtonsoft.Json;

namespace SyveTor.Core.Analytics
{
	[JsonObject(Id = "UserActionEntry")]
	public class UserActionEntry : AnalyticsEntry
	{
		[JsonProperty("act")]
		public int Action;
		[JsonProperty("parId")]
		public int ParentId;
		[JsonProperty("objId")]
		public int ObjectId;

		public UserActionEntry(Analytics.UserActionTypes action, int parentId = 0, int objectId = 0)
		{
			Action = (int) action;
			ParentId = parentId;
			ObjectId = objectId;
		}
	}
}
