namespace SyveTor.Partner
{
	public partial class PartnerModel
	{
		/// <summary>
		/// The app's page in the application market, as the partner info gives it.
		/// </summary>
		public string ApplicationsMarketUrl => marketLink;
	}
}
