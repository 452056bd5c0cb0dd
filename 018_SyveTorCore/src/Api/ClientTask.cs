/*
 * Execute awaits nothing and always returns an OK LpTaskResult whose second argument is null.
 */
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using RestSharp;
using SyveTor.Core.Tasks;

namespace SyveTor.Core.Api
{
	public class ClientTask
	{
		public ClientTask ()
		{
		}

		public async System.Threading.Tasks.Task<LpTaskResult> Execute ()
		{
		    return new LpTaskResult(LpResponse.Codes.OK, null);
		}
	}
}
