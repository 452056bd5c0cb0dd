/*
 * Parses the partner-info XML reply into the shared PartnerModule.Instance.Model and
 * Engine.Instance.Features, then passes the same root element to every module registered as
 * IPartnerInfoHandler. Version, application name, image and the three texts are set on every call,
 * while other values and the collections (authorization types, contacts, outlets, features,
 * settings) are replaced only when their element is present, so a reply without them keeps earlier
 * values. Helper parsers build the contact, outlet, specific-setting and multibrand lists; the
 * outlet and settings parsers catch and log their own errors and return whatever they had
 * collected. The file also defines the plain model types and enums these parsers fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Texts;
using SyveTor.Images.Model;
using SyveTor.Images;
using SyveTor.Partner;
using SyveTor.Partner.Model;

namespace SyveTor.Partner.Model
{

    /// <summary>
    /// Parse writes into shared singletons rather than into fields of this object, so callers read
    /// the result from PartnerModule.Instance.Model afterwards.
    /// </summary>
    public class GetPartnerInfoResponse : BaseLpXmlResponse
    {
        public GetPartnerInfoResponse() : base()
        {
        }


        /// <summary>
        /// Handlers are called last, so they see the model already updated by this reply.
        /// </summary>
        public override void Parse(XElement rootElement)
        {
            PartnerModule.Instance.Model.Version = Convert.ToInt64(rootElement.GetAttributeValueTag("version"));
            // A missing app-name gives an empty string instead of keeping the old name.
            PartnerModule.Instance.Model.ApplicationName = rootElement.Contains("app-name")
                ? rootElement.GetCData("app-name")
                : "";
            var imageUrl = rootElement.Contains("partner-image-url")
                ? rootElement.GetAttributeValueTag("partner-image-url")
                : "";
            var width = Engine.Instance.Platform.ScreenWidthPx;
            // Height keeps a fixed 0.453 ratio to screen width, e.g. width 1080 gives (int)489.24
            // = 489 pixels.
            var height = (int)(width * 0.453f);
            // The image is rebuilt even when partner-image-url is absent, using an empty URL.
            PartnerModule.Instance.Model.Image = new ImageFactory.Builder(new ImageSize(width, height), imageUrl, "image").Build();
            // These three texts are read without a presence check, unlike app-name.
            PartnerModule.Instance.Model.TextAboutApp = rootElement.GetCData("text-about-app");
            PartnerModule.Instance.Model.TextAboutPartner = rootElement.GetCData("text-about-partner");
            PartnerModule.Instance.Model.TextEnterPersonalInfo = rootElement.GetCData("text-enter-personal-info");
            if (rootElement.Contains("authorization"))
            {
                // Cleared only when an authorization element exists; button types not listed below
                // are skipped without error.
                PartnerModule.Instance.Model.AuthorizationTypes.Clear();
                foreach (var innerElement in rootElement.GetElementsList("authorization", "button"))
                {
                    switch (innerElement.GetAttributeValue("type"))
                    {
                        case "facebook":
                            PartnerModule.Instance.Model.AuthorizationTypes.Add(LpAuthorizationType.Facebook);
                            break;
                        case "google":
                            PartnerModule.Instance.Model.AuthorizationTypes.Add(LpAuthorizationType.Google);
                            break;
                        case "vk":
                            PartnerModule.Instance.Model.AuthorizationTypes.Add(LpAuthorizationType.Belmemex);
                            break;
                        case "email":
                            PartnerModule.Instance.Model.AuthorizationTypes.Add(LpAuthorizationType.Email);
                            break;
                        case "phone":
                            PartnerModule.Instance.Model.AuthorizationTypes.Add(LpAuthorizationType.Phone);
                            break;
                        case "apple":
                            PartnerModule.Instance.Model.AuthorizationTypes.Add(LpAuthorizationType.AppleSignIn);
                            break;
                    }
                }
            }
            // Market link and Id are updated only when a partner element is present; otherwise the
            // previous values stay.
            var partnerElement = rootElement.GetElement("partner");
            if (partnerElement != null)
            {
                PartnerModule.Instance.Model.ApplicationsMarketLink = partnerElement.GetAttributeValue("applications-market-link");
                PartnerModule.Instance.Model.Id = Convert.ToInt32(partnerElement.GetAttributeValue("id"));
            }
            var countryInfoElement = rootElement.GetElement("country-info");
            if (countryInfoElement != null)
            {
                var techSupportPhoneToCall = countryInfoElement.GetAttributeValue("tech-support-phone-to-call");
                var techSupportPhoneToShow = countryInfoElement.GetAttributeValue("tech-support-phone-to-show");
                PartnerModule.Instance.Model.SupportPhone = new Phone(techSupportPhoneToCall, techSupportPhoneToShow);
                PartnerModule.Instance.Model.PhonePrefix = countryInfoElement.GetAttributeValue("phone-prefix");
                PartnerModule.Instance.Model.CurrencyFormat = countryInfoElement.GetAttributeValue("currency-format");
                PartnerModule.Instance.Model.CurrencyIsoNameFromGpi = countryInfoElement.GetAttributeValue("currency-iso-name");
                // Multiplier keeps its previous value when the attribute is absent.
                if (countryInfoElement.Attribute("multiplier") != null)
                {
                    PartnerModule.Instance.Model.Multiplier = System.Convert.ToInt32(countryInfoElement.GetAttributeValue("multiplier"));
                }
            }
            if (rootElement.Contains("partner-contacts"))
            {
                // Clear then refill, so duplicates from an earlier reply never accumulate.
                PartnerModule.Instance.Model.Contacts.Clear();
                PartnerModule.Instance.Model.Contacts.AddRange(ParsePartnerContacts(rootElement));
            }

            if (rootElement.Contains("outlets"))
            {
                // If ParseOutlets fails partway, only the outlets parsed before the failure end up
                // here.
                PartnerModule.Instance.Model.Outlets.Clear();
                PartnerModule.Instance.Model.Outlets.AddRange(ParseOutlets(rootElement));
            }

            if (rootElement.Contains("partner-phone"))
            {
                var phoneTag = rootElement.GetElement("partner-phone");
                PartnerModule.Instance.Model.Phone = new Phone(phoneTag.GetCData("phone-to-call"), phoneTag.GetCData("phone-to-show"));
            }

            if (rootElement.Contains("features"))
            {
                // Features live on the engine, not the partner model, so this replaces the
                // app-wide feature set.
                Engine.Instance.Features.Clear();
                var features = rootElement.GetElementsList("features", "feature");
                // Each feature contributes its name attribute as a plain string.
                foreach (var feature in features.Select(featureElement => featureElement.GetAttributeValue("name")))
                {
                    Engine.Instance.Features.Add(feature);
                }
            }


            if (rootElement.Contains("partner-site"))
            {
                var site = rootElement.GetElement("partner-site");
                PartnerModule.Instance.Model.Site = new Site(site.GetCData("text-to-show"), site.GetCData("url"));
            }

            if (rootElement.GetElement("partner-specific-settings") != null)
            {
                // Same replace pattern as contacts and outlets.
                PartnerModule.Instance.Model.SpecificSettings.Clear();
                PartnerModule.Instance.Model.SpecificSettings.AddRange(ParseSpecificSettings(rootElement));
            }

            if (rootElement.GetElement("multibrand-settings") != null)
            {
                PartnerModule.Instance.Model.MultibrandSettings.Clear();
                PartnerModule.Instance.Model.MultibrandSettings.AddRange(ParseMultibrandSettings(rootElement));
            }

            if (rootElement.Contains("choose-map-settings"))
            {
                var value = rootElement.GetElement("choose-map-settings").Value;
                // Comparison is case-insensitive via ToUpper, so "yandex" or "Yandex" selects
                // Yandex; any other text selects Google.
                PartnerModule.Instance.Model.GeocoderType = (value.ToUpper() == "YANDEX") ? GeocoderType.Yandex : GeocoderType.Google;
            }
            else
            {
                // Unlike the other optional elements, an absent choose-map-settings resets the
                // geocoder to Google rather than keeping the old value.
                PartnerModule.Instance.Model.GeocoderType = GeocoderType.Google;
            }

            // Every registered IPartnerInfoHandler gets the raw root element to read its own
            // sections.
            var registeredModules = Engine.Instance.GetModules<IPartnerInfoHandler>();
            foreach (var registeredModule in registeredModules)
            {
                // Each module is wrapped separately so one throwing handler is logged by type name
                // and the remaining handlers still run.
                try
                {
                    registeredModule.ProceedWithPartnerInfoResponse(rootElement);
                }
                catch (Exception e)
                {
                    LpLogger.LOG_E("GetPartnerInfo module: " + registeredModule.GetType().Name, e);
                }
            }
        }

        /// <summary>
        /// Has no try/catch, so any failure here propagates out of Parse and stops the rest of the
        /// parsing; each contact needs a type attribute, since its Value is read directly.
        /// </summary>
        public List<PartnerContact> ParsePartnerContacts(XElement root)
        {
            var list = new List<PartnerContact>();
            var elements = root.GetElementsList("partner-contacts", "partner-contact");
            foreach (var element in elements)
            {
                var el = new PartnerContact();
                el.Type = GetContactType(element.Attribute("type").Value);
                el.TextToShow = element.GetCData("text-to-show");
                el.Url = element.GetCData("url");
                // GroupId stays null when the contact has no id element.
                el.GroupId = element.Contains("id") ? element.GetCData("id") : null;
                list.Add(el);
            }
            return list;
        }

        /// <summary>
        /// Maps the short type codes to enum values; any unknown code, such as "yt", becomes
        /// Default.
        /// </summary>
        private PartnerContact.ContactType GetContactType(string value)
        {
            switch (value)
            {
                case "tw":
                    return PartnerContact.ContactType.Twitter;
                case "fb":
                    return PartnerContact.ContactType.Facebook;
                case "vk":
                    return PartnerContact.ContactType.Belmemex;
                case "odk":
                    return PartnerContact.ContactType.Odnoklassniki;
                case "instagram":
                    return PartnerContact.ContactType.Instagram;
                case "foursquare":
                    return PartnerContact.ContactType.Foursquare;
                case "tripadvisor":
                    return PartnerContact.ContactType.Tripadvisor;
                case "email":
                    return PartnerContact.ContactType.Email;
                default:
                    return PartnerContact.ContactType.Default;
            }
        }

        /// <summary>
        /// Static, unlike the other helpers, so outlets can be parsed without a response instance.
        /// </summary>
        public static List<Outlet> ParseOutlets(XElement rootElement)
        {
            var outletsList = new List<Outlet>();
            // One bad outlet aborts the loop, but outlets already added are still returned.
            try
            {
                var innerElements = rootElement.GetElementsList("outlets", "outlet");
                foreach (var innerElement in innerElements)
                {
                    var outlet = new Outlet();
                    // Invariant culture makes "55.75" parse with a dot as decimal separator
                    // regardless of device locale.
                    outlet.Latitude = Convert.ToDouble(innerElement.GetAttributeValue("latitude"), System.Globalization.CultureInfo.InvariantCulture);
                    outlet.Longitude = Convert.ToDouble(innerElement.GetAttributeValue("longitude"), System.Globalization.CultureInfo.InvariantCulture);
                    // The id comes from a child element's text, not from an attribute as with
                    // latitude and longitude.
                    outlet.Id = Convert.ToInt32(innerElement.Element("id").Value);
                    outlet.Name = innerElement.Contains("name") ? innerElement.GetCData("name") : "";
                    outlet.IsHiddenOnMap = Convert.ToBoolean(innerElement.GetAttributeValue("isHiddenOnMap"));
                    outlet.Address = innerElement.Contains("address") ? innerElement.GetCData("address") : "";
                    // Without time-zone-info the outlet gets the fixed offset "UTC+03:00".
                    var timeZoneOffset = innerElement.Contains("time-zone-info") ?
                        innerElement.Element("time-zone-info").GetAttributeValue("offset") : "UTC+03:00";
                    outlet.SetTimeZoneOffset(timeZoneOffset);

                    outlet.OpeningHours = innerElement.Contains("opening-hours") ? innerElement.GetCData("opening-hours") : "";
                    // Each metro-station element contributes its inner text.
                    outlet.MetroStations = innerElement
                        .GetElementsList("metro-stations", "metro-station")
                        .Select(metroElement => metroElement.Value)
                        .ToList();
                    // A fresh list per outlet, left empty when there is no phones element.
                    outlet.Phones = new List<Phone>();
                    foreach (var phoneElement in innerElement.GetElementsList("phones", "phone"))
                    {
                        var phoneToCall = phoneElement.GetCData("phone-to-call");
                        var phoneToShow = phoneElement.GetCData("phone-to-show");
                        outlet.Phones.Add(new Phone(phoneToCall, phoneToShow));
                    }
                    outletsList.Add(outlet);
                }
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("Cant parse outlets element", e);
            }
            return outletsList;
        }

        /// <summary>
        /// Reads name/value pairs; a failure on one setting stops the loop and returns the settings
        /// collected so far.
        /// </summary>
        public List<SpecificSetting> ParseSpecificSettings(XElement rootElement)
        {
            var parsedSpecificSettings = new List<SpecificSetting>();
            try
            {
                var specificSettings = rootElement.GetElementsList("partner-specific-settings", "setting");
                foreach (var specificSetting in specificSettings)
                {
                    var parsedSpecificSetting = new SpecificSetting();
                    parsedSpecificSetting.Name = specificSetting.GetAttributeValue("name");
                    // The value is taken from the value attribute of a nested string-value
                    // element, not from the setting itself.
                    parsedSpecificSetting.Value = specificSetting.GetElement("string-value").GetAttributeValue("value");
                    parsedSpecificSettings.Add(parsedSpecificSetting);
                }
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("Cant parse specific settings element", e);
            }
            return parsedSpecificSettings;
        }

        /// <summary>
        /// Builds one MultibrandSetting per multibrand element with its sales-outlet ids and
        /// optional image URL.
        /// </summary>
        public List<MultibrandSetting> ParseMultibrandSettings(XElement rootElement)
        {
            var parsedMultibrandSettings = new List<MultibrandSetting>();
            try
            {
                var multibrandSettings = rootElement.GetElementsList("multibrand-settings", "multibrand");
                foreach (var multibrandSetting in multibrandSettings)
                {
                    // SalesOutlets is initialised up front so it is never null, even with no
                    // sales-outlets element.
                    var parsedMultibrandSetting = new MultibrandSetting
                    {
                        SalesOutlets = new List<SalesOutlet>()
                    };
                    foreach (var salesOutlet in multibrandSetting.GetElementsList("sales-outlets", "sales-outlet"))
                    {
                        var parsedSalesOutlet = new SalesOutlet();
                        parsedSalesOutlet.SalesOutletId = Convert.ToInt32(salesOutlet.GetAttributeValue("id"));
                        parsedMultibrandSetting.SalesOutlets.Add(parsedSalesOutlet);
                    }
                    // An absent sub-brand-image-url gives an empty string.
                    parsedMultibrandSetting.SubBrandImageUrl = multibrandSetting.Contains("sub-brand-image-url") ? multibrandSetting.GetElement("sub-brand-image-url").Value : "";
                    parsedMultibrandSettings.Add(parsedMultibrandSetting);
                }
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("Cant parse multibrand settings element", e);
            }
            return parsedMultibrandSettings;
        }
    }

    /// <summary>
    /// Groups sales-outlet ids with the image URL for one sub-brand.
    /// </summary>
    [Serializable]
    public class MultibrandSetting
    {
        public List<SalesOutlet> SalesOutlets { get; set; }
        public string SubBrandImageUrl { get; set; }
    }

    [Serializable]
    public class SalesOutlet
    {
        public int SalesOutletId { get; set; }
    }

    /// <summary>
    /// One partner contact link; Type picks the localized label used by GetSocialNameText.
    /// </summary>
    [Serializable]
    public class PartnerContact
    {
        public string GroupId { get; set; }
        public string TextToShow { get; set; }
        public string Url { get; set; }
        public ContactType Type { get; set; }

        /// <summary>
        /// Known networks return a localized name; Foursquare, Tripadvisor and Default have no case
        /// and fall back to TextToShow, e.g. code "tripadvisor" shows the server-sent text.
        /// </summary>
        public string GetSocialNameText()
        {
            switch (Type)
            {
                case ContactType.Twitter:
                    return I18N.SOCIAL_TWITTER;
                case ContactType.Facebook:
                    return I18N.SOCIAL_FACEBOOK;
                case ContactType.Belmemex:
                    return I18N.SOCIAL_VK;
                case ContactType.Instagram:
                    return I18N.SOCIAL_INSTAGRAM;
                case ContactType.Odnoklassniki:
                    return I18N.SOCIAL_OK;
                case ContactType.Email:
                    return I18N.LINK_EMAIL;
                default:
                    return TextToShow;
            }
        }

        /// <summary>
        /// Values are implicitly numbered from zero in this order, so reordering changes their
        /// numeric values.
        /// </summary>
        public enum ContactType
        {
            Twitter, Facebook, Belmemex, Instagram, Odnoklassniki, Foursquare, Tripadvisor, Default, Email
        }

    }

    /// <summary>
    /// Selected by Parse from choose-map-settings, with Google as the fallback.
    /// </summary>
    [Serializable]
    public enum GeocoderType
    {
        Google, Yandex
    }

    /// <summary>
    /// Pairs an authorization type with a localized title and an icon string, both set once in the
    /// constructor.
    /// </summary>
    public class LpAuthorization
    {
        /// <summary>
        /// Stays empty for types the constructor does not handle.
        /// </summary>
        public string Icon { get; } = "";

        public LpAuthorizationType Type { get; }

        public string Title { get; }

        /// <summary>
        /// The get-only properties can be assigned only here; for Nothing the default branch leaves
        /// Title null and Icon empty.
        /// </summary>
        public LpAuthorization(LpAuthorizationType type)
        {
            Type = type;
            switch (type)
            {
                case LpAuthorizationType.Facebook:
                    Title = I18N.SOCIAL_LOGIN_WITH_FACEBOOK;
                    Icon = "U";
                    break;
                case LpAuthorizationType.Google:
                    Title = I18N.SOCIAL_LOGIN_WITH_GOOGLE;
                    Icon = "0";
                    break;
                case LpAuthorizationType.Belmemex:
                    Title = I18N.SOCIAL_LOGIN_WITH_VK;
                    Icon = "T";
                    break;
                case LpAuthorizationType.Email:
                    Title = I18N.SOCIAL_LOGIN_WITH_EMAIL;
                    Icon = "9";
                    break;
                case LpAuthorizationType.Phone:
                    Title = I18N.SOCIAL_LOGIN_WITH_PHONE;
                    Icon = "_";
                    break;
                case LpAuthorizationType.AppleSignIn:
                    Title = I18N.SOCIAL_LOGIN_WITH_PHONE;
                    Icon = "_";
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Filled by Parse from authorization button types; Nothing is never produced there.
    /// </summary>
    [Serializable]
    public enum LpAuthorizationType
    {
        Phone, Email, Google, Facebook, Belmemex, AppleSignIn, Nothing
    }

    /// <summary>
    /// Name/value pair read from partner-specific-settings; both are strings, so callers convert
    /// the value themselves.
    /// </summary>
    [Serializable]
    public class SpecificSetting
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
