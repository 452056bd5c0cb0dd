/*
 * Base for external delivery vendors: it records which integration a vendor is and its endpoint
 * URL, and each vendor must fetch its own quote data asynchronously.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace SyveTor.DigitalOrdering
{
	[Serializable]
	public abstract class DoDeliveryExternalVendor
	{
		public enum IntegrationType
		{
			Postmates
		}

		[DataMember] public IntegrationType Type { get; set; }
		
		[DataMember] public string Url { get; set; }

		protected DoDeliveryExternalVendor(IntegrationType type)
		{
			Type = type;
		}
		
		public abstract Task<bool> GetNecessaryInfo();
	}
}
