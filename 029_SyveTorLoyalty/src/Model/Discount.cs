/*
 * Holds a discount's value, kind, whole-order flag and optional ordering-type restriction, and
 * converts it into a money amount for a given order sum.
 */
using System;
using SyveTor.Core.Logger;

namespace SyveTor.Loyalty.Model
{
  // Class that represents a Discount
  [Serializable]
  public class Discount
  {
    public enum DiscountType {
        Percent,
        Amount
    };
    
    public int Id { get; set; }
    public decimal Value { get; set; }
    public DiscountType Type { get; set; }
    public bool Taxed { 
        set { taxed = value; }
    }
    public bool ToWholeOrder { get; set; }
    public Present.OrderingTypes? OrderingTypes { get; set; }
    bool taxed = false;
    
    public Discount(int id, decimal value, DiscountType type, bool taxed, bool toWholeOrder, Present.OrderingTypes? orderingTypes){
      Id = id;
      Value = value;
      Type = type;
      Taxed = taxed;
      ToWholeOrder = toWholeOrder;
      OrderingTypes = orderingTypes;
    }


    /// <summary>
    /// An Amount discount returns Value whatever the sum. A Percent discount takes Value percent
    /// and rounds to 2 places; for example, 25.00 at Value 10 gives 2.50.
    /// </summary>
    public decimal CalculateDiscountForAmount(decimal amount)
    {
        if (Type == DiscountType.Amount)
        {
            return Value;
        }
        else
        {
            return Math.Round(amount * Value / 100, 2);
        }
    }
  }
}
