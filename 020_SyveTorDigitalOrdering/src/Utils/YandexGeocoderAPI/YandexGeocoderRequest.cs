using System.Globalization;
using System.Net.Http;
using SyveTor.Core.Network;
using SyveTor.Core.Web;

namespace SyveTor.DigitalOrdering.Utils.YandexGeocoderAPI
{
	public class YandexGeocoderRequest : WebRequest
	{
		/// <summary>
		/// Every request for Yandex Geocoder API must include API Key.
		/// </summary>
		private readonly string _apiKey;

		/// <summary>
		/// Augments the response, affecting the text of the error messages
		/// and geographic names of the objects in the response.
		/// Specified in language_COUNTRY format. For example <em>'ru_RU'</em>
		/// </summary>
		private readonly string _locale;

		/// <summary>
		/// Search query text
		/// </summary>
		private readonly string _searchPrompt;

		/// <summary>
		/// Specified number of results that should be returned.
		/// </summary>
		private readonly int _maxNumberOfResults;

		public YandexGeocoderRequest(string apiKey, double latitude, double longitude, string locale)
		{
			_apiKey = apiKey;
			_locale = locale;
			// The service expects longitude before latitude; the invariant culture keeps the
			// decimal point, so 55.75, 37.61 becomes "37.61,55.75".
			_searchPrompt = string.Format(CultureInfo.InvariantCulture, "{0},{1}", longitude, latitude);
			// Reverse lookup asks for a single result.
			_maxNumberOfResults = 1;
		}

		public YandexGeocoderRequest(string apiKey, string searchPrompt, int maxNumberOfResults, string locale)
		{
			_apiKey = apiKey;
			_locale = locale;
			_searchPrompt = searchPrompt;
			_maxNumberOfResults = maxNumberOfResults;
		}

		public override HttpMethod Method => HttpMethod.Get;

		/// <summary>
		/// The search prompt is appended without URL encoding, so typed addresses are sent as
		/// given; kind=house limits results to buildings.
		/// </summary>
		public override string Url =>
			Server.GetGeocoderServerUrl() + "/1.x/?apikey=" + _apiKey + 
			"&format=json" +
			$"&geocode={_searchPrompt}" +
			"&kind=house" +
			$"&lang={_locale}" +
			$"&results={_maxNumberOfResults}";
	}
}
