using System;
using System.Linq;

namespace SyveTor.Payment.Model
{
    /// <summary>
    /// A bank card saved for the client at a gate; only the mask and the gate's token are kept.
    /// </summary>
    [Serializable]
    public class BankCard
    {
        public int BankCardId { get; set; }

        public string CardMask { get; set; }

        public string Token { get; set; }

        public bool IsSaveable { get; set; }

        public BankCardType CardType { get; set; }

        public GateType GateType { get; }

        public BankCard(GateType gateType)
        {
            GateType = gateType;
        }

        /// <summary>
        /// Allowed number lengths of the brand: any length from MinLength to MaxLength when
        /// IsInterval, else one of the two.
        /// </summary>
        public int MinLength => GetBrand(CardType).MinLength;

        public int MaxLength => GetBrand(CardType).MaxLength;

        public bool IsInterval => GetBrand(CardType).IsInterval;

        private static readonly (BankCardType Type, string[] Prefixes, int MinLength, int MaxLength, bool IsInterval)[] Brands =
        {
            (BankCardType.Visa, new[] { "4" }, 13, 19, true),
            (BankCardType.MasterCard, new[] { "51", "52", "53", "54", "55", "2221", "2222", "2223", "2224", "2225", "2226", "2227", "2228", "2229", "223", "224", "225", "226", "227", "228", "229", "23", "24", "25", "26", "270", "271", "2720" }, 16, 16, false),
            (BankCardType.DiscoverCard, new[] { "6011", "644", "645", "646", "647", "648", "649", "65" }, 16, 19, true),
            (BankCardType.Maestro, new[] { "50", "56", "57", "58", "63", "67" }, 12, 19, true),
            (BankCardType.Other, new string[0], 12, 19, true)
        };

        private static (BankCardType Type, string[] Prefixes, int MinLength, int MaxLength, bool IsInterval) GetBrand(BankCardType type)
        {
            return Brands.First(brand => brand.Type == type);
        }

        /// <summary>
        /// A card of the brand the number starts with (spaces ignored), Other when none matches.
        /// </summary>
        public static BankCard GetBankCardByNumber(string number)
        {
            var digits = (number ?? string.Empty).Replace(" ", "");
            var brand = Brands.First(b => b.Prefixes.Length == 0 || b.Prefixes.Any(digits.StartsWith));
            return new BankCard(GateType.None) { CardType = brand.Type };
        }
    }
}
