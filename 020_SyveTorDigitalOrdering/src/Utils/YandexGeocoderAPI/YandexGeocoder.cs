/*
 * Wraps the Yandex geocoder HTTP API for both reverse lookups (coordinates to one place) and
 * direct lookups (address text to up to five places). Each call builds a YandexGeocoderRequest
 * with the partner-specific key and a locale derived from the app's default language, runs it
 * through WebTask, and returns null on a non-OK status, an empty place list or any exception. Keys
 * are masked to their first three characters before being written to logs. GetDetailedInfoForPlace
 * reuses the reverse lookup on a place's coordinates.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Languages;

namespace SyveTor.DigitalOrdering.Utils.YandexGeocoderAPI
{
	[Serializable]
	public class YandexGeocoder : IReverseGeocoder, IDirectGeocoder
	{
		private int PartnerId => Engine.Instance.Configuration.PartnerId;

		private string ApiKey
		{
			get
			{
				// The key is chosen by partner id on every access; ids not listed fall to the
				// default key.
				switch (PartnerId)
				{
					case 3252:
						return "YOUR_YANDEX_API_KEY_1";
					case 3262:
					case 3264:
						return "YOUR_YANDEX_API_KEY_2";
					default:
						return "YOUR_YANDEX_API_KEY_3";
				}
			}
		}

		private string MaskedApi => GetMaskedApi(ApiKey);

		/// <summary>
		/// Evaluated on each access, so every request reads the current default language and logs
		/// the resulting locale.
		/// </summary>
		private string _locale => GetLocale();

		public async Task<Place> GetPlaceFromCoordinates(double latitude, double longitude)
		{
			LpLogger.LOG_I("YandexGeocoder: trying to get address from coordinates.");
			try
			{
				LpLogger.LOG_I("Sending geocoder request with API Key " + MaskedApi);
				var request = new YandexGeocoderRequest(ApiKey, latitude, longitude, _locale);
				var response = await new WebTask<YandexGeocoderResponse>().ExecuteAsync(request);
				if (!response.Ok)
				{
					string content = response.Content;
					// The request URL contains the raw key, so it is swapped for the masked form
					// before logging.
					LpLogger.LOG_W($"Yandex geocoder response returned with status code [{response.StatusCode}]:\n{request.Url.Replace(ApiKey, MaskedApi)}\n{content}");
					return null;
				}

				if (response.YandexPlaces.IsNullOrEmpty())
				{
					LpLogger.LOG_I("Yandex geocoder response returned with no places. Content:\n" + response.Content);
					return null;
				}

				Place place = response.YandexPlaces.First();
				// A coordinate equal to double.MinValue is treated as absent and replaced with the
				// coordinate sent in the request, so the caller always gets usable coordinates.
				if (Math.Abs(place.Longitude - double.MinValue) < 0.0001)
				{
					place.Longitude = longitude;
				}

				if (Math.Abs(place.Latitude - double.MinValue) < 0.0001)
				{
					place.Latitude = latitude;
				}

				LpLogger.LOG_I("YandexGeocoder: successfully got address from coordinates.");
				return place;
			}
			catch (Exception e)
			{
				LpLogger.LOG_E("YandexGeocoder request failed caught Exception: " + e.Message);
				return null;
			}
		}

		public async Task<HashSet<Place>> GetPlacesFromAddress(string searchInputAddress)
		{
			LpLogger.LOG_I("YandexGeocoder: trying to get Places set from address search field input.");
			try
			{
				LpLogger.LOG_I("Sending geocoder request with API Key " + MaskedApi);
				// The results limit of 5 is passed to the API, so at most five candidates come
				// back before filtering.
				var request = new YandexGeocoderRequest(ApiKey, searchInputAddress, maxNumberOfResults: 5, _locale);
				var response = await new WebTask<YandexGeocoderResponse>().ExecuteAsync(request);
				if (!response.Ok)
				{
					string content = response.Content;
					LpLogger.LOG_W($"Yandex geocoder response returned with status code [{response.StatusCode}]:\n{request.Url.Replace(ApiKey, MaskedApi)}\n{content}");
					return null;
				}

				if (response.YandexPlaces.IsNullOrEmpty())
				{
					LpLogger.LOG_I("Yandex geocoder response returned with no places. Content:\n" + response.Content);
					return null;
				}

				LpLogger.LOG_I("YandexGeocoder: successfully got Places set from address search field input.");

				// Places with a null or empty Address are dropped, so the returned set may be
				// empty even though the response had places.
				return !response.YandexPlaces.IsNullOrEmpty()
					? new HashSet<Place>(response.YandexPlaces.Where(place => !place.Address.IsNullOrEmpty()))
					: null;
			}
			catch (Exception e)
			{
				LpLogger.LOG_E("YandexGeocoder request failed caught Exception: " + e.Message);
				return null;
			}
		}

		public async Task<Place> GetDetailedInfoForPlace(Place place)
		{
			LpLogger.LOG_I("YandexGeocoder: trying to get detailed info for selected Place.");
			// Does not merge with the given place; the returned value is a fresh Place from the
			// first result of a reverse lookup, or null on failure.
			return await GetPlaceFromCoordinates(place.Latitude, place.Longitude);
		}

		private static string GetLocale()
		{
			string locale = GetLocaleFromLanguageIsoName(DigitalOrderingTexts.GetIsoNameByLanguegaId(LanguagesModule.Instance.GetDefaultLanguageId()));
			LpLogger.LOG_I($"YandexGeocoder.GetLocale(): locale that will be used for request = {locale}");
			return locale;
		}

		private static string GetLocaleFromLanguageIsoName(string isoName)
		{
			// ru, az, hy, kk, uz and ky all map to ru_RU, uk maps to uk_UA, and any other or null
			// iso name maps to en_US.
			switch (isoName)
			{
				case "ru":
				case "az":
				case "hy":
				case "kk":
				case "uz":
				case "ky":
					return "ru_RU";
				case "uk":
					return "uk_UA";
				default:
					return "en_US";
			}
		}

		private string GetMaskedApi(string apiKey)
		{
			// Keeps the first three characters, so a key shorter than three characters makes
			// Substring throw ArgumentOutOfRangeException.
			return apiKey.Substring(0, 3) + "****";
		}
	}
}
