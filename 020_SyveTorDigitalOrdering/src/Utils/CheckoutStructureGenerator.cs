/*
 * Builds the ordered list of checkout rows for one order: subtotal, discount, fees, tax, presents,
 * tip and total. It also recalculates the tip and total in place when a tip percentage is chosen.
 * The SelectedTipPercent setter writes into the tip and total rows cached by the last
 * GetCheckoutStructure call, so that call must come first. Fast orders get only the total row.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Loyalty.Model;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Payment;
using SyveTor.Texts;
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils
{
    /// <summary>
    /// Класс отвечающий за создание структуры полей чекаута
    /// </summary>
    public class CheckoutStructureGenerator : ITipFieldInteractor
    {
        /// <summary>
        /// The order that every row reads its amounts from; the selected tip percentage is stored
        /// on it, not here.
        /// </summary>
        private readonly DOOrder _currentOrder;
        /// <summary>
        /// Assigned only when the tip row is actually added to the result.
        /// </summary>
        private CheckoutFieldTips _tipsField;
        private CheckoutField _totalField;

        /// <summary>
        /// Создает новый экземпляр класса
        /// </summary>
        public CheckoutStructureGenerator(DOOrder currentOrder)
        {
            _currentOrder = currentOrder;
        }

        /// <summary>
        /// Возвращает текущую структуру полей чекаута
        /// </summary>
        public IEnumerable<CheckoutField> GetCheckoutStructure()
        {

            var result = new List<CheckoutField>();

            // For fast orders this whole block is skipped, so the result holds just the total and
            // no subtotal is inserted.
            if (_currentOrder.OrderType != OrderType.FastOrder)
            {
                if (_currentOrder.GetServiceFee() > 0)
                {
                    result.Add(new CheckoutField(CheckoutField.CheckoutFieldTypes.ServiceFee, I18N.DO_SERVICE_FEE,
                        _currentOrder.GetServiceFee()));
                }

                if (_currentOrder.Process.Type == DoProcessType.Delivery)
                {
                    result.Add(new CheckoutField(CheckoutField.CheckoutFieldTypes.DeliveryFee, I18N.DO_DELIVERY_FEE,
                    _currentOrder.GetDeliveryFee()));
                }
                else
                {
                    // Catering reuses the DeliveryFee row type and differs only in its label.
                    if (_currentOrder.Process.Type == DoProcessType.Catering)
                    {
                        result.Add(new CheckoutField(CheckoutField.CheckoutFieldTypes.DeliveryFee, I18N.DO_CATERING_FEE,
                        _currentOrder.GetDeliveryFee()));
                    }
                }

                // Tax gets its own row only when it is positive and the menu prices do not already
                // include it.
                if (_currentOrder.GetTax() > 0 && !_currentOrder.GetMenu().MetaData.MetaDataSettings.TaxIncludedInPrice)
                {
                    result.Add(new CheckoutField(CheckoutField.CheckoutFieldTypes.Tax, I18N.DO_TAX,
                        _currentOrder.GetTax()));
                }

                BaseDOZone zone = _currentOrder.CurrentZone;
                

                if (PartnerModule.Instance.IsNeedToPayForPresents())
                {
                    var checkoutField = new CheckoutField(CheckoutField.CheckoutFieldTypes.PresentsCheckoutField,
                        I18N.DO_PRESENTS, _currentOrder.Cart.GetPresentsSummary());
                    result.Add(checkoutField);
                }
                // Built before the check but kept only when the zone offers tip options and the
                // cart money sum is positive.
                var tipsField = new CheckoutFieldTips(I18N.DO_TIP, _currentOrder
                .GetTip(_currentOrder.SelectedTipPercent), zone.Tips, this);

                if (zone.Tips != null && zone.Tips.Count > 0 && _currentOrder.Cart.GetMoneySummary() > 0)
                {
                    _tipsField = tipsField;
                    result.Add(tipsField);
                }
                else
                {
                    // Without a tip row, both the zone default and the order's percentage are
                    // reset to zero, so the total below includes no tip.
                    zone.DefaultTip = 0;
                    _currentOrder.SelectedTipPercent = 0;
                }

                var userDiscount = _currentOrder.Cart.GetCurrentDiscount();
                if (userDiscount != null)
                {
                    // Negated so the row shows a deduction; for example, a discount of 5 becomes
                    // -5. Inserting at index 0 puts it above the fees, and the subtotal is later
                    // inserted above it.
                    decimal discount = userDiscount.CalculateDiscountForAmount(_currentOrder.Cart.GetMoneySummary()) * -1;
                    result.Insert(0, new CheckoutField(CheckoutField.CheckoutFieldTypes.UserDiscount, I18N.DISCOUNT, discount));
                }

            }

            var totalField = new CheckoutField(CheckoutField.CheckoutFieldTypes.Total, I18N.DO_TOTAL,
                _currentOrder
                    .GetTotal(_currentOrder.SelectedTipPercent));
            _totalField = totalField;
            result.Add(totalField);
            // A subtotal is added only when some row besides the total exists.
            if (result.Count > 1)
            {
                result.Insert(0, new CheckoutField(CheckoutField.CheckoutFieldTypes.SubTotal, I18N.DO_SUBTOTAL,
                    _currentOrder
                        .Cart.GetMoneySummary()));

            }




            return result;
        }


        /// <summary>
        /// Reading this returns the order's value; setting it also recomputes the cached tip and
        /// total row values for the new percentage.
        /// </summary>
        public decimal SelectedTipPercent
        {
            get { return _currentOrder.SelectedTipPercent; }
            set
            {
                _currentOrder.SelectedTipPercent = value;
                _tipsField.Value = _currentOrder.GetTip(value);
                _totalField.Value = _currentOrder.GetTotal(value);
                // If no payment controller exists, the screen is not refreshed.
                BaseModule<PaymentModule, PaymentModel>.Instance.Controller?.UpdateCheckoutScreen();
            }
        }
    }
}
