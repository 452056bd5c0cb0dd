using System;
using System.Collections.Generic;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Model
{
    /// <summary>
    /// A place of the partner, as the partner info lists it.
    /// </summary>
    [Serializable]
    public class Outlet
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsHiddenOnMap { get; set; }
        public string OpeningHours { get; set; }
        public List<string> MetroStations { get; set; } = new List<string>();
        public List<Phone> Phones { get; set; } = new List<Phone>();

        /// <summary>
        /// The outlet's offset from UTC in milliseconds.
        /// </summary>
        public long TimeZoneOffsetMillis { get; private set; }

        /// <summary>
        /// Takes an offset such as "UTC+03:00"; one that does not parse keeps the offset held.
        /// </summary>
        public void SetTimeZoneOffset(string offset)
        {
            if (LpDateTime.TryParseTimeZoneOffset(offset, out var millis))
            {
                TimeZoneOffsetMillis = millis;
            }
        }
    }

    [Serializable]
    public class Phone
    {
        public string PhoneToCall { get; }
        public string PhoneToShow { get; }

        public Phone(string phoneToCall, string phoneToShow)
        {
            PhoneToCall = phoneToCall;
            PhoneToShow = phoneToShow;
        }
    }

    [Serializable]
    public class Site
    {
        public string TextToShow { get; }
        public string Url { get; }

        public Site(string textToShow, string url)
        {
            TextToShow = textToShow;
            Url = url;
        }
    }
}
