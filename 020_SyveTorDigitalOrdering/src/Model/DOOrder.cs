/*
 * Holds one digital-ordering order: its process, its outlet or delivery region, the chosen date
 * and time window, the cart, fees and form. From these it derives totals, schedule choices and
 * validation results. Process and CurrentZone are looked up again on every access from
 * DigitalOrderingModule, using ProcessId plus SelectedRegionId for delivery or catering and
 * OutletId otherwise, so most members need those ids to match a loaded process and zone.
 * Scheduling methods write OrderDate, OrderTimeFrom, OrderTimeTo and CompleteOrderType, and the
 * picker helpers read them back to find the selected entries. The menu is cached per instance
 * until SetMenu replaces it.
 */
using SyveTor.Surveys.Fields;
using SyveTor.User;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Partner;
using SyveTor.Surveys;
using System.Globalization;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.ExternalVendors.Postmates;
using SyveTor.Texts;
using SyveTor.Surveys.Model;
using SyveTor.Partner.Utils;

namespace SyveTor.DigitalOrdering.Model
{
    /// <summary>
    /// The culture objects and the cached menu are marked NonSerialized, so after deserialization
    /// they are null until IsHijri or GetMenu assigns them again.
    /// </summary>
    [Serializable]
    public class DOOrder
    {
        /// <summary>
        /// Only the public constructors and ResetUniqueOrderQuoteGuid write this value, each time
        /// with a fresh GUID string.
        /// </summary>
        public string OrderQuoteGuid { get; private set; }
        public int OrderId { get; set; }
        public long Version { get; set; }
        public OrderType OrderType { get; set; }
        public DoCart Cart { get; } = new DoCart();
        public Place DeliveryPlace { get; set; } = new Place();
        public int ProcessId { get; set; }
        public decimal SelectedTipPercent { get; set; }
        /// <summary>
        /// Zone key for pickup and eat-in orders, matched against the process's Outlets; the
        /// delivery constructor leaves it at 0.
        /// </summary>
        public int OutletId { get; set; }
        /// <summary>
        /// Zone key for delivery and catering orders, matched against the process's Districts.
        /// </summary>
        public int SelectedRegionId { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }

        public string StatusString { get; set; }

        public CompleteOrderTypes CompleteOrderType { get; set; }
        public enum CompleteOrderTypes
        {
            Asap = 0,
            Custom = 1
        }


        public string DeliveryServicePhoneToCall { get; set; }
        public string DeliveryServicePhoneToShow { get; set; }

        public decimal Tax { get; set; }

        public decimal PreCheckDeliveryFee { get; set; }
        public decimal PreCheckServiceFee { get; set; }

        public string SuccessMessage { get; set; }

        public string ScannedTableNumber { get; set; }

        public bool IsCreatedFromQrCode { get; set; }
        
        public bool IsCreatedFromQrLanding { get; set; }
        
        public decimal Discount { get; set; }

        public int ChangedOutletId { get; set; }

        /// <summary>
        /// Computed again from the current zone on each read, so two reads in one method can return
        /// different times.
        /// </summary>
        public DateTime AsapTime => CurrentZone.GetAsap(false);

        public DateTime AsapTimeFromServer { get; set; }

        public DateTime OrderDate { get; set; }
        public TimeSpan OrderTimeFrom { get; set; }
        /// <summary>
        /// Only code in this class writes the end of the window, and only on delivery or catering
        /// paths; pickup orders keep whatever value it already had.
        /// </summary>
        public TimeSpan OrderTimeTo { get; private set; }

        public DateTime MinimalOrderDate { get; set; }
        public DateTime MaximalOrderDate { get; set; }

        public SyveTor.Surveys.Model.Survey Form => Process?.Form;

        public bool IsAsap => CompleteOrderType == CompleteOrderTypes.Asap;

        /// <summary>
        /// Returns null when ProcessId matches no loaded process or when the relevant id matches no
        /// district or outlet; callers below use the result without checking.
        /// </summary>
        public BaseDOZone CurrentZone
        {
            get
            {
                DOProcess process = Process;
                if (process == null)
                    return null;

                if (IsDeliveryOrCatering())
                    return (BaseDOZone) process.Districts
                        .FirstOrDefault(arg => arg.Id == SelectedRegionId);

                return (BaseDOZone) process.Outlets
                    .FirstOrDefault(arg => arg.Id == OutletId);
            }
        }

        /// <summary>
        /// Eighteen accepted patterns; the text passed in is always built with "yyyy/MM/dd", so the
        /// first pattern is the one that normally matches.
        /// </summary>
        private readonly string[] allFormats = new string[18]
        {
            "yyyy/MM/dd",
            "yyyy/M/d",
            "dd/MM/yyyy",
            "d/M/yyyy",
            "dd/M/yyyy",
            "d/MM/yyyy",
            "yyyy-MM-dd",
            "yyyy-M-d",
            "dd-MM-yyyy",
            "d-M-yyyy",
            "dd-M-yyyy",
            "d-MM-yyyy",
            "yyyy MM dd",
            "yyyy M d",
            "dd MM yyyy",
            "d M yyyy",
            "dd M yyyy",
            "d MM yyyy"
        };

        /// <summary>
        /// Created afresh by IsHijri on each call; HijriToGreg reads both, so it relies on IsHijri
        /// having run first, as GetOrderDate arranges.
        /// </summary>
        [NonSerialized]
        CultureInfo arCul;
        [NonSerialized]
        CultureInfo enCul;

        /// <summary>
        /// Used only as the chaining target of the public constructors.
        /// </summary>
        private DOOrder()
        {
        }

        /// <summary>
        /// Constructor for outlet-based orders; SelectedRegionId stays 0, so CurrentZone finds a
        /// zone only when the process type is neither delivery nor catering.
        /// </summary>
        public DOOrder(int processId, int outletId) : this()
        {
            OrderQuoteGuid = Guid.NewGuid().ToString();
            ProcessId = processId;
            OutletId = outletId;
            CompleteOrderType = CompleteOrderTypes.Asap;
        }

        /// <summary>
        /// Constructor for delivery orders; the place's Address is also copied into Address, and
        /// OutletId stays 0.
        /// </summary>
        public DOOrder(int processId, Place place, int regionId) : this()
        {
            OrderQuoteGuid = Guid.NewGuid().ToString();
            Address = place.Address;
            ProcessId = processId;
            SelectedRegionId = regionId;
            DeliveryPlace = place;
            CompleteOrderType = CompleteOrderTypes.Asap;
        }

        public void ResetUniqueOrderQuoteGuid()
        {
            OrderQuoteGuid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Does nothing for Custom orders; for ASAP orders it seeds the date and the start time
        /// from AsapTime.
        /// </summary>
        public void InitOrderDateTime()
        {
            if (!IsAsap)
                return;

            OrderDate         = AsapTime.Date;
            // Example: with an ASAP time of 12:00:00 and a zone TimePickerInterval of 30, the
            // window becomes 12:00:05 to 12:30:05 for delivery, and only the start is set for
            // pickup.
            OrderTimeFrom = AsapTime.TimeOfDay.Add(TimeSpan.FromSeconds(5));

            if (IsDeliveryOrCatering())
                OrderTimeTo = OrderTimeFrom.Add(TimeSpan.FromMinutes(CurrentZone.TimePickerInterval));
        }

        /// <summary>
        /// Returns the Gregorian text from HijriToGreg when OrderDate is judged Hijri and that
        /// conversion succeeds; otherwise it formats OrderDate with the server date format.
        /// </summary>
        public string GetOrderDate()
        {
            if (IsHijri())
            {
                string hijriToGreg = HijriToGreg();
                if (!hijriToGreg.IsNullOrEmpty())
                    return hijriToGreg;
            }

            return LpDateTime.DateToStringServerFormat(OrderDate);
        }

        /// <summary>
        /// Treats OrderDate as Hijri when its "yyyy/MM/dd" text starts with '1' and, read through
        /// the ar-SA culture's calendar, parses to a DateTime whose year lies between 1900 and
        /// 2100. A parse failure is logged and yields false.
        /// </summary>
        private bool IsHijri()
        {
            arCul = new CultureInfo("ar-SA");
            enCul = new CultureInfo("en-US");

            string sDate = OrderDate.ToString("yyyy/MM/dd");


            if (sDate.Length > 0)
            {
                try
                {
                 
                    // A date in the year 2024 gives "2024/…", whose first character is '2', so the
                    // method returns false without attempting the parse.
                    if (sDate[0]=='1')
                    {
                        DateTime dt = DateTime.ParseExact(sDate, allFormats, arCul.DateTimeFormat,
                            DateTimeStyles.AllowWhiteSpaces);
                        if (dt.Year >= 1900 && dt.Year <= 2100)
                            return true;
                    }

                    return false;
                }
                catch (Exception e)
                {
                    LpLogger.LOG_E("IsHijri exception ", e);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the "yyyy/MM/dd" text of OrderDate through the ar-SA culture and writes the result
        /// as "dd.MM.yyyy" with the en-US format. On a parse error it logs a warning and returns an
        /// empty string, which GetOrderDate treats as no conversion.
        /// </summary>
        public string HijriToGreg()
        {
            string sDate = OrderDate.ToString("yyyy/MM/dd");

            if (sDate.Length > 0)
            {
                try
                {
                    DateTime dt;
                    dt = DateTime.ParseExact(sDate, allFormats, arCul.DateTimeFormat, DateTimeStyles.AllowWhiteSpaces);
                    return dt.ToString("dd.MM.yyyy", enCul.DateTimeFormat);
                }
                catch (Exception ex)
                {
                    LpLogger.LOG_W("HijriToGreg :" + sDate + "\n" + ex.Message);
                    return "";
                }
            }

            LpLogger.LOG_W("HijriToGreg :Date String is Empty");
            return "";
        }

        /// <summary>
        /// Returns true without changes for ASAP-less or non-delivery orders. For ASAP delivery it
        /// sets today's ASAP date and takes the first offered time interval as the window. When no
        /// interval exists it asks the controller to show an error and returns false.
        /// </summary>
        public bool SetupAsapDateTimeIntervalForDelivery()
        {
            if (!IsDeliveryOrCatering() || !IsAsap)
                return true;
            
            OrderDate = AsapTime.Date;
            // The selected-index output is discarded; only the first entry of the returned list is
            // used.
            var time = GetTimeControlValuesForOrder(OrderDate, out _);
                
            if (time!=null && time.Values!=null && time.Values.Count>0)
            {
                var timeInterval = time.Values.ElementAt(0);
                OrderTimeFrom = timeInterval.StartTime;
                OrderTimeTo = timeInterval.EndTime;
                CompleteOrderType = CompleteOrderTypes.Asap;
                return true;
            }
            
            LpLogger.LOG_E("SetupAsapDateTimeIntervalForDelivery timeIntervals = null. Showing error message.");
            DigitalOrderingModule.Instance.Controller.ShowMessageWhenTimeIntervalsForOrderIsEmpty();

            return false;
        }

        /// <summary>
        /// Unlike InitOrderDateTime, this stores the full ASAP DateTime, time of day included, in
        /// OrderDate. Delivery or catering orders get the window that the district reports for that
        /// moment, and other orders get only the start time.
        /// </summary>
        public void SetAsapTime()
        {
            OrderDate = AsapTime;
            if (IsDeliveryOrCatering())
            {
                // The cast assumes that for delivery and catering CurrentZone is a DODistrict,
                // which holds because those orders resolve the zone from the process's Districts.
                TimeInterval available = ((DODistrict) CurrentZone).FindDeliveryInterval(OrderDate, OrderDate.TimeOfDay);
                OrderTimeFrom = available.StartTime;
                OrderTimeTo = available.EndTime;
            }
            else
            {
                OrderTimeFrom = OrderDate.TimeOfDay;
            }
        }

        /// <summary>
        /// A zone MaxCheckoutPeriod of 0 means no date or time can be picked;
        /// SetDateTimeWithErrorReason refuses any change in that case.
        /// </summary>
        public bool IsDateTimeSelectionAvailable()
        {
            return CurrentZone.MaxCheckoutPeriod != 0;
        }

        /// <summary>
        /// Searches the module's process list on every access, so a ProcessId that is not loaded
        /// makes this null.
        /// </summary>
        public DOProcess Process => DigitalOrderingModule.Instance.Processes.FirstOrDefault(process => process.Id == ProcessId);

        public Dictionary<string, DateTime> GetDateControlValues() => CurrentZone.GetDateControlValues(out _);

        /// <summary>
        /// selectedDateIndex ends as the last index whose date equals OrderDate exactly, time
        /// included, and stays 0 when nothing matches or the list is empty.
        /// </summary>
        public Dictionary<string, DateTime> GetDateControlValues(out int selectedDateIndex)
        {
            selectedDateIndex = 0;

            Dictionary<string, DateTime> dateControlValues = CurrentZone.GetDateControlValues(out _);
            if (dateControlValues.Count == 0)
                return dateControlValues;

            for (int index = 0; index < dateControlValues.Count; index++)
            {
                var item = dateControlValues.ElementAt(index);
                if (item.Value == OrderDate)
                    selectedDateIndex = index;
            }
            
            return dateControlValues;
        }

        /// <summary>
        /// Finds the index of the entry holding the current window. An exact start and end match
        /// wins, and so does an interval that fully contains a valid From-To window. The index
        /// defaults to 0 when every interval starts after OrderTimeFrom or when nothing matches.
        /// </summary>
        public Dictionary<string, TimeInterval> GetTimeControlValuesForOrder(DateTime datePickerValue, out int selectedTimeIndex)
        {
            selectedTimeIndex = 0;
            Dictionary<string, TimeInterval> timeControlValues = (CurrentZone as DODistrict).GetTimeControlValues(datePickerValue);

            // If OrderTimeFrom less than start time, set as 0
            if (timeControlValues.All(arg => arg.Value.StartTime > OrderTimeFrom))
                return timeControlValues;
            
            // Example: for intervals 10:00–11:00 and 11:00–12:00 with a window of 11:00–12:00, the
            // first loop pass increments the index and the second breaks, giving 1.
            foreach (KeyValuePair<string, TimeInterval> keyValue in timeControlValues)
            {
                TimeInterval interval = keyValue.Value;
                if (interval.StartTime == OrderTimeFrom && interval.EndTime == OrderTimeTo)
                    break;

                if (interval.StartTime <= OrderTimeFrom && interval.EndTime >= OrderTimeTo && OrderTimeFrom <= OrderTimeTo)
                    break;

                selectedTimeIndex++;
            }

            // Reaching the end of the loop leaves the index equal to Count; it is reset so the
            // picker selects the first entry.
            if (selectedTimeIndex >= timeControlValues.Count)
                selectedTimeIndex = 0;

            return timeControlValues;
        }

        public decimal GetDeliveryFee()
        {
            return PreCheckDeliveryFee;
        }

        public decimal GetTax()
        {
            return Tax;
        }

        public decimal GetServiceFee()
        {
            return PreCheckServiceFee;
        }

        public decimal GetSubtotal()
        {
            return Cart.GetMoneySummary();
        }
        
        public decimal GetPresentsTotal()
        {
            return Cart.GetPresentsSummary();
        }

        /// <summary>
        /// The tip is taken on the undiscounted cart subtotal and rounded to 2 places using
        /// decimal's default banker's rounding. Example: 45.50 at 15 percent is 6.825, which
        /// becomes 6.82.
        /// </summary>
        public decimal GetTip(decimal percent)
        {
            return Math.Round(GetSubtotal() * percent / 100, 2);
        }

        /// <summary>
        /// Sums the tip, delivery and service fees, tax when the menu prices exclude it, presents
        /// when the partner requires payment for them, and the subtotal after discount. GetMenu
        /// must be able to load the menu here, because its metadata decides the tax step.
        /// </summary>
        public decimal GetTotal(decimal percent)
        {
            decimal total = GetTip(percent) + GetDeliveryFee() + GetServiceFee();
            if (!GetMenu().MetaData.MetaDataSettings.TaxIncludedInPrice)
            {
                total += GetTax();
            }

            var discount = Discount;
            var subtotal = GetSubtotal();

            // The discount can only bring the subtotal down to zero. Example: a subtotal of 20
            // with a discount of 25 adds 0, while the tip still uses the full 20.
            if (discount != decimal.Zero)
                subtotal = Math.Max(subtotal - discount, decimal.Zero);

            if (PartnerModule.Instance.IsNeedToPayForPresents())
            {
                var presentsTotal = GetPresentsTotal();
                
                total += presentsTotal;
            }

            total += subtotal;
            return total;
        }

        /// <summary>
        /// Cart subtotal plus presents when they are payable, with no discount, fees, tax or tip;
        /// IsValidSumOfOrder compares this against the minimum order sum.
        /// </summary>
        public decimal GetTotalWithoutFeesAndsTips()
        {
            decimal total = GetSubtotal();

            if (PartnerModule.Instance.IsNeedToPayForPresents())
            {
                var presentsTotal = GetPresentsTotal();

                total += presentsTotal;
            }

            return total;
        }

        /// <summary>
        /// ASAP delivery or catering orders show the ASAP label; all other cases use
        /// GetFormattedTimeValue.
        /// </summary>
        public string GetTimeFormattedForTimePicker()
        {
            if (IsDeliveryOrCatering() && IsAsap)
                return DigitalOrderingTexts.ORDERING_TIME_ASAP(AsapTime);

            return GetFormattedTimeValue();
        }

        public string GetFormattedTimeValue()
        {
            // Because && binds tighter than ||, the branch is taken either for an ASAP order whose
            // ASAP date is the outlet's today, or for a delivery or catering order dated the
            // outlet's today.
            if (IsAsap && AsapTime.Date == CurrentZone.OutletDateTimeNow.Date ||
                OrderDate.Date == CurrentZone.OutletDateTimeNow.Date && IsDeliveryOrCatering())
            {
                // Catering/Delivery order time
                if (IsDeliveryOrCatering())
                    return I18N.TODAY + ", " + LpDateTime.TimeToStringCurrentFormat(OrderTimeFrom) + " - " +
                           LpDateTime.TimeToStringCurrentFormat(OrderTimeTo);
                // Pick-Up time
                return DigitalOrderingTexts.ORDERING_TIME_ASAP(AsapTime);
            }

            // Orders outside the today branch show a short month and day in the current culture,
            // followed by the start-end range for delivery or catering, or the start time alone
            // for pickup.
            string desired = OrderDate.ToString("MMM d", CultureInfo.CurrentCulture) + ", ";
            if (IsDeliveryOrCatering())
                desired += LpDateTime.TimeToStringCurrentFormat(OrderTimeFrom) + " - " +
                           LpDateTime.TimeToStringCurrentFormat(OrderTimeTo);
            else
                desired += LpDateTime.TimeToStringCurrentFormat(OrderTimeFrom);

            return desired;
        }

        /// <summary>
        /// Validates and applies a picked date and time. On success it sets OrderDate,
        /// OrderTimeFrom and, for delivery or catering, OrderTimeTo, then chooses ASAP or Custom.
        /// On failure it returns the reason and moves only OrderTimeFrom to the zone's minimum for
        /// the requested moment.
        /// </summary>
        public bool SetDateTimeWithErrorReason(DateTime date, TimeSpan time, out string reason)
        {
            if (!IsDateTimeSelectionAvailable())
            {
                LpLogger.LOG_E("Error during attempt to set date and time for item with availability interval. " +
                               "This outlet doesn't accept orders for the future dates.");

                reason = I18N.CANNOT_GET_DIGITAL_CODE_TRY_AGAIN_LATER;
                return false;
            }

            var interval = new TimeInterval();

            if (IsDeliveryOrCatering())
            {
                var intervals = GetTimeControlValuesForOrder(date, out int _);

                // Times at or before the first interval's start snap to that first interval; later
                // times use the interval that contains them, with the end excluded.
                if (time <= intervals.Values.ElementAt(0).StartTime)
                    interval = intervals.Values.ElementAt(0);
                else
                    interval = intervals.Values
                        .FirstOrDefault(arg => arg.StartTime <= time && arg.EndTime > time);
                
                // Raises a time earlier than the chosen interval's start up to that start, so the
                // stored start never precedes its window.
                if (interval.StartTime > time)
                    time = interval.StartTime;
            }
           
            if (!IsValidDateTime(date, time, out reason))
            {
                TimeSpan min = CurrentZone.GetMin(date.Date.Add(time));
                OrderTimeFrom = min;
                return false;
            }

            OrderDate = date.Date;
            OrderTimeFrom = time;
            if (IsDeliveryOrCatering())
                OrderTimeTo = interval.EndTime;

            // The pick counts as ASAP when it falls on the ASAP date no more than 59 seconds after
            // the ASAP time. Example: an ASAP time of 12:30:00 with a pick of 12:30:45 gives Asap,
            // and a pick of 12:31:00 gives Custom.
            bool isAsap = OrderDate == AsapTime.Date && OrderTimeFrom <= AsapTime.TimeOfDay.Add(new TimeSpan(0, 0, 59));
            CompleteOrderType = isAsap ? CompleteOrderTypes.Asap : CompleteOrderTypes.Custom;
            return true;
        }

        /// <summary>
        /// For delivery or catering, the check runs against the end of the delivery interval that
        /// contains the time rather than the time itself.
        /// </summary>
        public bool IsValidDateTime(DateTime date, TimeSpan time, out string reason)
        {
            reason = null;
            if (IsDeliveryOrCatering())
                time = (CurrentZone as DODistrict).FindDeliveryInterval(date, time).EndTime;

            // An end of exactly 24:00 is pulled back to 23:59 so that the checked time stays
            // inside the same day.
            if (time == TimeSpan.FromDays(1))
                time = time.Subtract(TimeSpan.FromMinutes(1));

            if (!CurrentZone.IsDateAvailable(date) || !CurrentZone.IsTimeAvailable(date, time))
            {
                // The reason quotes the first start and the last end of the day's working
                // intervals; with none, it quotes the ASAP moment instead.
                List<TimeInterval> available = CurrentZone.GetWorkingIntervals(date.Date.Add(time));
                if (available.Any())
                    reason = DigitalOrderingTexts.DO_CANNOT_SELECT_DATE_TIME(available.First().StartTime, available.Last().EndTime);
                else
                {
                    // Reads the ASAP time of the module's current order, not of this instance.
                    DateTime now = DigitalOrderingModule.Instance.CurrentOrder.AsapTime;
                    reason = string.Format(I18N.ORDER_UNAVAILABLE, now.ToShortDateString() + " " + now.ToShortTimeString());
                }

                return false;
            }

            return true;
        }

        public string TimeHeader
        {
            get
            {
                switch (Process.Type)
                {
                    case DoProcessType.Catering:
                        return I18N.ORDER_TIME;
                    case DoProcessType.Delivery:
                        return I18N.CHECKOUT_DELIVERY_TIME;
                    // Eat-in orders get the table header only when a table number was scanned;
                    // otherwise they fall through to the pickup header.
                    case DoProcessType.EatIn when !ScannedTableNumber.IsNullOrEmpty():
                        return I18N.CHECKOUT_TABLE_TIME;
                    default:
                        return I18N.CHECKOUT_PICKUP_TIME;
                }
            }
        }

        public bool IsDeliveryOrder() => Process.Type.IsDeliveryOrder();

        public bool IsDeliveryOrCatering() => Process.Type.IsDeliveryOrCatering();

        /// <summary>
        /// The partner setting All always shows the message; the other two settings split by
        /// delivery or catering versus the rest; any other value gives false.
        /// </summary>
        public bool IsPhoneChangedMessageAvailableForCurrentOrder()
        {
            var orderTypeForMessage = PartnerModule.Instance.GetOrderTypeForPhoneChangedMessage();
            switch(orderTypeForMessage)
            {
                case OrderTypeForPhoneChangedMessage.All:
                    return true;
                case OrderTypeForPhoneChangedMessage.DeliveryAndCatering:
                    if (IsDeliveryOrCatering())
                    {
                        return true;
                    }
                    break;
                case OrderTypeForPhoneChangedMessage.PickupAndEatin:
                    if (!IsDeliveryOrCatering())
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Built from the region id for delivery or catering and from the outlet id otherwise,
        /// using the same split as CurrentZone.
        /// </summary>
        public MenuIdentificator MenuIdentificator => new MenuIdentificator(IsDeliveryOrCatering() ? SelectedRegionId : OutletId, ProcessId, Process.Type);

        [NonSerialized]
        private DoMenu _cachedMenu;

        /// <summary>
        /// An explicit id always loads from the module and skips the cache. Without an id, the menu
        /// for MenuIdentificator is loaded once and reused. The cache is not cleared when the
        /// process, outlet or region changes; SetMenu replaces it.
        /// </summary>
        public DoMenu GetMenu(MenuIdentificator menuId = null)
        {
            if (menuId == null)
            {
                menuId = MenuIdentificator;
            }
            else
            {
                return DigitalOrderingModule.Instance.GetMenu(menuId);
            }

            if (_cachedMenu == null)
            {
                _cachedMenu = DigitalOrderingModule.Instance.GetMenu(menuId);
            }
            return _cachedMenu;
        }

        public void SetMenu(DoMenu menu)
        {
            _cachedMenu = menu;
        }

        public bool IsNeedToSetTableNumber()
        {
            // We have to set table number for those Processes, which configured with TableNumber in Form
            return GetFormFields().FirstOrDefault(x => x.Ident == "table-number") != null;
        }

        public List<IField> GetFormFields()
        {
            if (Form == null)
                return new List<IField>();
            
            return Form.GetSortedFields();
        }

        /// <summary>
        /// Fails with a reason when the process form has missing or incorrect answers, after
        /// scrolling to the first such field. When the answers are complete, the external vendor
        /// phone check also runs. An order without a form passes.
        /// </summary>
        public bool ValidateForm(out string reason)
        {
            reason = null;
            var formFields = Form;
            if (formFields != null)
            {
                if (!SurveysModule.Instance.CheckAllAnswersEntered(formFields.Fields))
                {
                    SurveysModule.Instance.Controller.ScrollToFirstFieldWithIncorrectAnswer(formFields.Fields);
                    reason = I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO;
                    return false;
                }
                else
                {
                    // This goes through the module's current order rather than this instance.
                    if (!DigitalOrderingModule.Instance.CurrentOrder.CheckByExternalVendor(out reason))
                        return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Passes when there is no form. Otherwise it fetches the user fields of the given types
        /// and stops at the first one without an answer, scrolls to it and fails.
        /// </summary>
        public bool ValidateFormForFieldTypes(List<Meta> fieldTypes)
        {
            if (Form == null)
                return true;

            var fields = UserModule.Instance.GetFields(fieldTypes.ToArray());
            foreach (var field in fields)
            {
                if (!field.HasAnswer())
                {
                    field.ScrollTo();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The apartment line is required only for delivery or catering, and only when the module
        /// demands it; whitespace counts as empty.
        /// </summary>
        public bool CheckAddressApartment(out string reason)
        {
            reason = null;
            if (IsDeliveryOrCatering() && DigitalOrderingModule.Instance.IsRequiredAddressApartment && string.IsNullOrWhiteSpace(Address2))
            {
                reason = I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only delivery or catering districts with a Postmates vendor are checked. The first phone
        /// field's formatted answer must pass the vendor's phone check, and a form without a phone
        /// field passes.
        /// </summary>
        public bool CheckByExternalVendor(out string reason)
        {
            reason = null;
            if (IsDeliveryOrCatering())
            {
                var district = CurrentZone as DODistrict;
                if (district != null && district.ExternalVendor != null)
                {
                    if (district.ExternalVendor is DoPostmatesVendor postmatesVendor)
                    {
                        var field = Form.Fields.FirstOrDefault(f => f is PhoneField);
                        if (field != null)
                        {
                            if (!postmatesVendor.CheckPhoneNumber(field.GetAnswerValueFormattedString()))
                            {
                                reason = I18N.ENTER_VALID_AREA_PHONE_CODE;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        public bool IsHideTimeForDelivery()
        {
            return PartnerModule.Instance.IsHideDeliveryTime() && IsDeliveryOrder();
        }

        /// <summary>
        /// Delivery and catering orders never request the ASAP time from the server; for other
        /// orders the partner setting decides.
        /// </summary>
        public bool IsNeedToGetAsapTimeFromServer()
        {
            // Do NOT need to request asap time from server if IsHideTimeForDelivery is TRUE
            if (IsHideTimeForDelivery())
            {
                return false;
            }
            if (IsDeliveryOrCatering())
            {
                return false;
            }

            return PartnerModule.Instance.IsGetAsapTimeFromServer();
        }

        /// <summary>
        /// Lists cart items whose availability window excludes the chosen time. Only items with
        /// availability info are considered.
        /// </summary>
        private List<CartMenuItem> GetUnavailableEntitiesWithAvailabilityIntervals(TimeSpan choosenTime, bool isNeedToDeleteAllItems)
        {
            List<CartMenuItem> result = new List<CartMenuItem>();

            List<CartMenuItem> unavailableItems = Cart.Entities
                .Where(e => e.MenuItem.AvailabilityIntervalsInfo != null).ToList();

            // When the delete-all flag is set, every item with availability info is returned,
            // including those with a 00:00–00:00 window.
            if (isNeedToDeleteAllItems)
                return unavailableItems;

            foreach (var item in unavailableItems)
            {
                int addtionalMinutesForAsap = CompleteOrderType == CompleteOrderTypes.Asap ? 5 : 0;

                // A window from 00:00 to 00:00 is skipped, so such items never count as
                // unavailable here.
                if (item.MenuItem.AvailabilityIntervalsInfo.From == new TimeSpan(0, 0, 0) &&
                   item.MenuItem.AvailabilityIntervalsInfo.To == new TimeSpan(0, 0, 0))
                    continue;

                // ASAP orders allow 5 minutes past the item's end. Example: with an end of 14:00
                // and a chosen time of 14:04, 14:05 is not earlier, so the item stays available.
                if (item.MenuItem.AvailabilityIntervalsInfo.To
                    .Add(new TimeSpan(0, addtionalMinutesForAsap, 0)) < choosenTime)
                {
                    result.Add(item);
                        LpLogger.LOG_W("unavailable item: " + item.MenuItem.Id + ", " + item.MenuItem.Label);
                }

                // Both checks can match the same item, in which case it is added to the result
                // twice.
                TimeSpan orderEndTime = IsAsap ? AsapTime.TimeOfDay : choosenTime;
                if (item.MenuItem.AvailabilityIntervalsInfo.From > orderEndTime)
                {
                    result.Add(item);
                    LpLogger.LOG_W("asap unavailable item: " + item.MenuItem.Id + ", " + item.MenuItem.Label);
                }
            }

            return result;
        }

        /// <summary>
        /// When unavailable items exist, the controller shows a removal prompt wired to the
        /// callbacks. Otherwise the controller may show a discount-only dialog, which receives the
        /// cancel callback. When neither is shown, success runs at once.
        /// </summary>
        public void ShowUnavailableEntitiesMessageIfNeeded(TimeSpan choosenTime, DayOfWeek dayOfWeek,
            Action successCallback, Action cancelCallback)
        {
            // Choosing a weekday other than today's treats every item with availability info as
            // unavailable.
            var unavailableItems = GetUnavailableEntitiesWithAvailabilityIntervals(choosenTime, LpDateTime.Now.DayOfWeek != dayOfWeek);

            if (unavailableItems?.Count > 0)
            {
                DigitalOrderingModule.Instance.Controller.CreateRemoveUnavailableEntitiesMessage(unavailableItems,
                    () =>
                    {
                        successCallback?.Invoke();
                    },
                    () =>
                    {
                        cancelCallback?.Invoke();
                    });
            }
            else
            {
                bool showDiscountOnlyMessage = DigitalOrderingModule.Instance.Controller
                    .CreateDiscountOnlyDialogIfNeeded(cancelCallback);

                if (!showDiscountOnlyMessage)
                    successCallback?.Invoke();
            }
        }

        /// <summary>
        /// Outputs the minimum sum set by the gifts in the cart and checks it against the subtotal
        /// plus payable presents. Example: gift minimums of 30 and 50 give 50, and a subtotal of 40
        /// fails.
        /// </summary>
        public bool IsValidSumOfOrder(out decimal minOrderSum)
        {
            minOrderSum = GetSumForOrder();

            return GetTotalWithoutFeesAndsTips() >= minOrderSum;
        }

        /// <summary>
        /// Takes the largest positive MinDoOrderAmount among gift items whose entity is
        /// GiftPositionData; with no such gifts the minimum is 0.
        /// </summary>
        public decimal GetSumForOrder()
        {
            decimal minSum = 0;

            var cartGiftItems = Cart.Entities.Where(e => e.IsGift).ToList();

            foreach(var item in cartGiftItems)
            {
                if(item.BaseEntity is GiftPositionData giftPositionData)
                {
                    if(giftPositionData.MinDoOrderAmount > 0 && giftPositionData.MinDoOrderAmount > minSum)
                    {
                        minSum = giftPositionData.MinDoOrderAmount;
                    }
                }
            }

            return minSum;
        }

        /// <summary>
        /// Returns the gift items whose positive minimum order amount exceeds the given sum.
        /// </summary>
        public List<CartMenuItem> GetPresentsForDelete(decimal sum)
        {
            List<CartMenuItem> presentItems = new List<CartMenuItem>();
            var cartGiftItems = Cart.Entities.Where(e => e.IsGift).ToList();

            foreach (var item in cartGiftItems)
            {
                if (item.BaseEntity is GiftPositionData giftPositionData)
                {
                    // The Contains check keeps each cart item in the list at most once.
                    if (giftPositionData.MinDoOrderAmount > 0 && giftPositionData.MinDoOrderAmount > sum
						&& !presentItems.Contains(item))
                    {
                        presentItems.Add(item);
                    }
                }
            }
            return presentItems;
        }
    }
}
