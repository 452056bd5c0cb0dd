/*
 * Serializable module state: the server's city and district lists, the last chosen id and whether
 * the feature is on. CacheVersion is fixed at 7.
 */
using System;
using System.Collections.Generic;
using SyveTor.Cities.Model;
using SyveTor.Core.Modules;

namespace SyveTor.Cities
{
    [Serializable]
    public class CitiesModel : IModuleModel
    {
        public int CacheVersion => 7;
        public List<City> Cities { get; set; } = new List<City>();
        public List<District> Districts { get; set; } = new List<District>();
        public int LastSelectedCityId { get; set; }

        private string _textToAskCity;

        /// <summary>
        /// Write-only property; GetCitiesResponse fills it from the text-to-ask-city CDATA.
        /// </summary>
        public string TextToAskCity
        {
            set => _textToAskCity = value;
        }

        public bool IsFeatureEnabled { get; set; }
    }
}
