using SyveTor.Core.Cache;
using SyveTor.Core.Tasks;
using System.Threading.Tasks;

namespace SyveTor.Core.Api
{
	/// <summary>
	/// Revoke saved token, if not needed and user not logged
	/// </summary>
	public class RevokeTokenTask
	{
		public RevokeTokenTask()
		{

		}

		/// <summary>
		/// Always completes with OK and a null payload.
		/// </summary>
		public async Task<LpTaskResult> Execute()
		{
			return new LpTaskResult(LpResponse.Codes.OK, null);
		}
	}
}
