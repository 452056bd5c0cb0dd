/*
 * Module singleton that owns CitiesModel and sends the city requests. GetCities runs a get-cities
 * task whose response parses straight into the model. ChangeCity sends change-city and records the
 * new id only when the server accepts it. One rule picks the active list: while Districts is empty
 * the module works with Cities, otherwise with Districts, and selection, lookup and search all
 * follow it. Partner-info or register responses that contain a multi-city element switch the
 * feature on, and UpdateCitiesIfNeeded refetches when no city is chosen or the active list is
 * empty.
 */
using SyveTor.Cities.Model;
using SyveTor.Cities.Tasks;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Partner;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SyveTor.Cities
{
    public class CitiesModule : ControllableModule<CitiesModule, CitiesModel, CitiesController, ICitiesFrontend>, IPartnerInfoHandler, IRegisterHandler
    {
        public override bool Enabled => Model.IsFeatureEnabled;
        public int LastSelectedCityId => Model.LastSelectedCityId;

        /// <summary>
        /// True when Districts is empty, so the plain Cities list is used; e.g. 0 districts and 3
        /// cities gives true, and 2 districts gives false whatever Cities holds.
        /// </summary>
        public bool IsOldMultiCityFeature()
        {
            if (Model.Districts.Count > 0)
            {
                return false;
            }

            return true;
        }

        public async Task<bool> ChangeCity(int id)
        {
            var response = await new LpTask<ChangeCityResponse>().ExecuteAsync(new ChangeCityRequest(id));

            // On failure the model keeps the previous id and nothing is saved; on success the
            // partner module is flagged for an update before the new id is stored.
            if (response.Ok)
            {
                //update partner after switching cities
                PartnerModule.Instance?.ShouldPartnerUpdate();

                Model.LastSelectedCityId = id;
                await SaveAsync();
            }
            return response.Ok;
        }

        public async Task<bool> GetCities()
        {
            var response = await new LpTask<GetCitiesResponse>().ExecuteAsync(new GetCitiesRequest());
            // SaveAsync runs whether or not the response is ok, so it persists whatever the model
            // holds at that point.
            await SaveAsync();

            return response.Ok;
        }

        /// <summary>
        /// Builds a new ILpCity list on each read from whichever collection IsOldMultiCityFeature
        /// selects.
        /// </summary>
        public IList<ILpCity> CitiesObjects
        {
            get
            {
                IList<ILpCity> citiesObjects;

                if (IsOldMultiCityFeature())
                {
                    citiesObjects = Model.Cities.Cast<ILpCity>().ToList();
                }
                else
                {
                    citiesObjects = Model.Districts.Cast<ILpCity>().ToList();
                }

                return citiesObjects;
            }
        }

        /// <summary>
        /// Answers whether the user still has to pick a city. When only one entry exists, that
        /// entry's id is written into the model as the selection, but it is not saved here.
        /// </summary>
        public bool IsChangeableCity()
        {
            if (!Model.IsFeatureEnabled)
            {
                return false;
            } // if no city feature return false

            if (Model.Districts.Count == 0 && Model.Cities.Count == 0)
            {
                return false;
            } // no districts and no cities no way to change city

            // An id of 0 or less means nothing is chosen yet; a positive id found in the active
            // list needs no change. In old mode Districts is empty, so the second check cannot
            // match.
            if (Model.LastSelectedCityId > 0)
            {
                if (IsOldMultiCityFeature() && Model.Cities.Any(arg => arg.Id == Model.LastSelectedCityId))
                {
                    return false;
                }
                if (Model.Districts.Any(arg => arg.Id == Model.LastSelectedCityId))
                {
                    return false;
                }
            }

            // Example: old mode with Cities [{Id 5}] and no saved id stores 5 and returns false;
            // with two cities and no match it returns true.
            if (IsOldMultiCityFeature())
            {
                if (Model.Cities.Count == 1)
                {
                    Model.LastSelectedCityId = Model.Cities[0].Id;
                    return false;
                }
            }
            else if (Model.Districts.Count == 1)
            {
                Model.LastSelectedCityId = Model.Districts[0].Id;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when the saved id is not in the active list, which includes the unselected
        /// value 0 unless some entry has id 0.
        /// </summary>
        public ILpCity GetSelectedCity()
        {
            int selectedCity = Model.LastSelectedCityId;

            if (IsOldMultiCityFeature())
            {
                return Model.Cities.FirstOrDefault(arg => arg.Id == selectedCity);
            }
            else
            {
                return Model.Districts.FirstOrDefault(arg => arg.Id == selectedCity);
            }
        }

        /// <summary>
        /// Walks districts and their polygons in list order and returns the first district with a
        /// polygon whose PointInPolygon test passes, so overlapping districts resolve to the
        /// earlier one; logs and returns null when none match.
        /// </summary>
        public District GetDistrictByLocation(double latitude, double longitude)
        {
            foreach (var district in Model.Districts)
            {
                foreach (DistrictPolygon polygon in district.Polygons)
                {
                    if (polygon.PointInPolygon(latitude, longitude))
                    {
                        return district;
                    }
                }
            }

            LpLogger.LOG_D($"GetDisctrictByLocation can't find district by latitude: {latitude}, longitude: {longitude}");
            return null;
        }

        #region IPartnerInfoHandler

        /// <summary>
        /// Can only turn the feature on; a reply without multi-city leaves the flag as it was.
        /// </summary>
        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            if (element.Contains("multi-city"))
            {
                Model.IsFeatureEnabled = true;
            }
        }

        #endregion IPartnerInfoHandler

        #region IRegisterHandler

        /// <summary>
        /// Besides enabling the feature, this takes the server's selected-city-id when that
        /// attribute exists and saves synchronously.
        /// </summary>
        public void ProceedWithRegisterResponse(XElement element)
        {
            if (element.Contains("multi-city"))
            {
                Model.IsFeatureEnabled = true;

                var citiesElement = element.GetElement("multi-city");

                if (citiesElement.Attribute("selected-city-id") != null)
                {
                    Model.LastSelectedCityId = Convert.ToInt32(citiesElement.GetAttributeValue("selected-city-id"));
                }

                Save();
            }
        }

        #endregion IRegisterHandler

        /// <summary>
        /// Fetches only when the feature is on and either no city is chosen (id 0 or less) or the
        /// active list is empty. Otherwise it returns false with no request, so false can mean
        /// skipped as well as failed.
        /// </summary>
        public async Task<bool> UpdateCitiesIfNeeded()
        {
            if (Model.IsFeatureEnabled &&
                (Model.LastSelectedCityId <= 0 || CitiesObjects.Count == 0))
            {
                LpLogger.LOG_D("Cities will be updated");

                return await GetCities();
            }

            return false;
        }

        /// <summary>
        /// Returns the whole active list, unsorted, for null or blank text; otherwise it returns
        /// matches sorted by Name.
        /// </summary>
        public List<ILpCity> GetCityBySubstring(string text)
        {
            List<ILpCity> result = IsOldMultiCityFeature() ? Model.Cities.Cast<ILpCity>().ToList() : Model.Districts.Cast<ILpCity>().ToList();

            if (string.IsNullOrWhiteSpace(text))
            {
                return result;
            }

            // Only spaces are trimmed. Text that passed the blank check still has a non-space
            // character, so text[0] always exists.
            text = text.Trim(' ');
            List<ILpCity> newList = new List<ILpCity>();

            // Example: input "nEW" tests lowercased names for the prefix "new", and also searches
            // each original name anywhere for "New". So "Old Newtown" matches through the second
            // test.
            string firstCharToUpperVariant = char.ToUpper(text[0]) + text.Substring(1).ToLower();
            //case for finding "Д" for "д"
            newList.AddRange(result.Where(district => district.Name.ToLower().StartsWith(text.ToLower()) || district.Name.Contains(firstCharToUpperVariant)));

            return newList.OrderBy(district => district.Name).ToList();
        }
    }
}
