/*
 * Holds a menu's data as a plain serializable record with no logic of its own. It covers
 * categories and cards, delivery and pick-up form questions, delivery hours, zip codes, price
 * settings, payment options and view settings.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Cache;
using SyveTor.Core.Model;
using SyveTor.Payment.Model;

namespace SyveTor.Menu
{
    /// <summary>
    /// [Serializable] marks the type for .NET runtime serialization, so every field is part of the
    /// serialized state, including the two private backing fields.
    /// </summary>
    [Serializable]
    public class MenuCachedData : LpSerializable<MenuCachedData>
    {
        public string Header { get; set; }
        public long Version { get; set; }
        public string MenuScreenText { get; set; }
        public string DeliveryFormText { get; set; }

        public List<MenuCategory> Categories { get; set; }
        public List<MenuCard> MenuItems { get; set; }

        public List<QuestionField> DeliveryQuestions { get; set; }

        public int MinimalDeliveryOrderAmount { get; set; }
        public string DeliveryWorkingHoursText { get; set; }
        public List<DeliveryDay> DeliveryWorkingHours { get; set; }
        public bool OrderingOutsideWorkingHoursEnabled { get; set; }
        public List<int> ZipCodes { get; set; }
        public int DeliveryPriceAmount { get; set; }
        public int DeliveryPriceFreeAfterAmount { get; set; }
        public string DeliveryEula { get; set; }
        private bool _deliveryEulaChecked;

        /// <summary>
        /// Has no setter, so code outside the class can only read it; the value comes from the
        /// private field above.
        /// </summary>
        public bool DeliveryEulaChecked => _deliveryEulaChecked;

        public List<QuestionField> PickUpFormQuestions { get; set; }
        public string PickUpFormText { get; set; }
        public IconType Icon { get; set; }
        public string DetailsButtonName { get; set; }
        public string DetailsText { get; set; }

        public List<PaymentMethod.Types> PaymentOptions { get; set; }
        private PaymentMethod.Types _selectedPaymentOption;
        /// <summary>
        /// Uses the same read-only pattern as DeliveryEulaChecked.
        /// </summary>
        public PaymentMethod.Types SelectedPaymentOption => _selectedPaymentOption;
        public ViewType MenuViewType { get; set; }
        public decimal Commission { get; set; }
        public DeliveryType Type { get; set; }
    }
}
