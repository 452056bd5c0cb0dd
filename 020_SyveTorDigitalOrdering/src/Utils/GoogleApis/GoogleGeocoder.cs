/*
 * Turns free address text into candidate places and then fills one chosen place with full address
 * details, using the Google Places Autocomplete and Place Details requests sent through WebTask.
 * Both requests carry the same session token, the decrypted API key and a locale derived from the
 * default language, and autocomplete also passes the averaged outlet position as its centre. The
 * token is created in the constructor and replaced only after a details request succeeds, so
 * autocomplete calls made before a details lookup share one token. CenterPlace is computed once
 * per instance from the outlets and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Languages;
using SyveTor.Partner;

namespace SyveTor.DigitalOrdering.Utils.GoogleApis
{
    public class GoogleGeocoder : IDirectGeocoder
    {
        #region Public Fields

        /// <summary>
        /// Cache for CenterPlace; null until its first read.
        /// </summary>
        private DOPolygonePoint _centerPlace;

        public DOPolygonePoint CenterPlace //central coordinates of all outlets places
        {
            get
            {
                // Computed only once per instance, so later changes to the PartnerModule outlets
                // are not picked up. Example: outlets at latitudes 10 and 20 and longitudes 30 and
                // 50 give a centre of 15, 40.
                if (_centerPlace != null) return _centerPlace;
                var outlets = PartnerModule.Instance.Outlets;
                _centerPlace = new DOPolygonePoint
                {
                    Latitude = outlets.Sum(arg => arg.Latitude) / outlets.Count,
                    Longitude = outlets.Sum(arg => arg.Longitude) / outlets.Count
                };
                return _centerPlace;
            }
        }

        #endregion

        #region Private Fields

        private string ApiKey
        {
            get
            {
                // On every read a fixed byte sequence is decrypted with Crypto.Decrypt, and NUL
                // characters are stripped from both ends of the decoded string.
                var encrKey = Encoding.UTF8.GetBytes("ENCRYPTED_GOOGLE_API_KEY_PLACEHOLDER");
                var decryptedKey = Crypto.Decrypt(encrKey);
                return Encoding.UTF8.GetString(decryptedKey).Trim('\0');
            }
        }

        /// <summary>
        /// Re-evaluated on each access, so each request reads the current default language and logs
        /// the chosen code.
        /// </summary>
        private string _locale => GetLocale();

        private static string GetLocale()
        {
            var isoName = DigitalOrderingTexts.GetIsoNameByLanguegaId(LanguagesModule.Instance.GetDefaultLanguageId());
            var result = GetLanguageCodeFromLanguageIsoName(isoName);
        
            LpLogger.LOG_I($"GoogleGeocoder.GetLocale(): language code that will be used for request = {result}");
            return result;
        }

        /// <summary>
        /// Only the two cases below are remapped; any other value, including null, is returned
        /// unchanged, so "en" stays "en".
        /// </summary>
        private static string GetLanguageCodeFromLanguageIsoName(string isoName)
        {
            switch (isoName)
            {
	            //Moldovean language code for Google server is ro(romanian).
                case "mo":
                    return "ro";
                
                //Hebrew language code for Google server is iw.
                case "he":
                    return "iw";
                
                default:
                    return isoName;
            }
        }

        private string _sessionToken = ""; //some tokens cost money, so we should it all time update

        #endregion

        public GoogleGeocoder()
        {
            LpLogger.LOG_I("GoogleGeocoder: new geocoder instance created. Session token will be refreshed.");
            // A token exists from construction onward, so the first autocomplete request never
            // sends the empty initial value.
            RefreshToken();
        }

        #region Public Methods
        
        public async Task<HashSet<Place>> GetPlacesFromAddress(string searchInputAddress)
        {
            LpLogger.LOG_I("GoogleGeocoder: trying to get Places set from address search field input.");
            
            // Arguments are evaluated on each call: CenterPlace may run the one-time outlet
            // average, ApiKey decrypts again and _locale re-reads the language.
            var request = new PlaceAutocompleteRequest(searchInputAddress, CenterPlace, _sessionToken, ApiKey, _locale);
            var response = await new WebTask<PlaceAutocompleteResponse>().ExecuteAsync(request);
            // A failed response is only logged with status, URL and body; execution continues and
            // the method returns whatever Places the response holds.
            if (!response.Ok)
            {
                var responseContent = response.Content;
                LpLogger.LOG_W(
                    $"GoogleGeocoder: Google Places Autocomplete request failed[{response.StatusCode}]:\n{request.Url}\n{responseContent}");
            }

            LpLogger.LOG_I("GoogleGeocoder: successfully got Places set from address search field input.");
            
            return response.Places;
        }

        public async Task<Place> GetDetailedInfoForPlace(Place place)
        {
            LpLogger.LOG_I("GoogleGeocoder: trying to get detailed info for selected Place.");
            
            // Temporary places are returned as-is without a request, and the session token is
            // kept.
            if (place.IsTemporary)
            {
                return place;
            }

            var request = new PlaceDetailsRequest(place, _sessionToken, ApiKey, _locale);
            var response = await new WebTask<PlaceDetailsResponse>().ExecuteAsync(request);
            
            // On failure the place comes back unchanged and the token is not refreshed, so a retry
            // reuses the same session.
            if (!response.Ok)
            {
                return place;
            }
            
            LpLogger.LOG_I("GoogleGeocoder: successfully got place details response from Google. Proceeding to parse place datails and refresh session token.");
            
            // The passed place object itself is mutated and returned, so any caller holding the
            // same reference sees the new values.
            place.Zip = response.PostalCode;
            place.City = response.City;
            place.Country = response.Country;
            place.StreetNumber = response.StreetNumber;
            place.Latitude = response.Lat;
            place.Longitude = response.Lon;
            place.Address = response.Address;
            place.IsEstablishment = response.IsEstablishment;
            place.Street = response.Street;
            place.StreetNumber = response.StreetNumber;
            place.State = response.State;   
            
            RefreshToken(); // Tokens lifetime is one session
            
            return place;
        }

        /// <summary>
        /// Also callable from outside to start a new session; each call replaces the token with a
        /// fresh GUID string.
        /// </summary>
        public void RefreshToken()
        {
            _sessionToken = System.Guid.NewGuid().ToString();
            LpLogger.LOG_I("GoogleGeocoder: Refreshing token.");
        }

        #endregion
    }
}
