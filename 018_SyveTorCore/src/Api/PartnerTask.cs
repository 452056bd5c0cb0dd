using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;

namespace SyveTor.Core.Api
{
	public class PartnerTask
	{
		public PartnerTask ()
		{
			
		}

		/// <summary>
		/// No request is made; this always returns OK with no data.
		/// </summary>
		public async System.Threading.Tasks.Task<LpTaskResult> Execute()
		{
		    return new LpTaskResult(LpResponse.Codes.OK, null);
		}
	}
}
