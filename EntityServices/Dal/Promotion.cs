namespace Telravex.Acs.Dal
{
    using System;
    using System.Collections.Generic;

    /// <summary>A promotion of a shop, with an optional code, while it is active and its date range runs.</summary>
    public class Promotion
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool Active { get; set; }

        /// <summary>Whether the amounts of its prices are percentages off rather than amounts off each unit.</summary>
        public bool IsPercentage { get; set; }

        public List<PromotionPrice> Prices { get; set; } = new List<PromotionPrice>();
    }

    /// <summary>What a promotion takes off in a currency: an amount off each unit, or a percentage.</summary>
    public class PromotionPrice
    {
        public long Id { get; set; }

        public long PromotionId { get; set; }

        public long CurrencyId { get; set; }

        public decimal Amount { get; set; }
    }

    /// <summary>The kinds of row a promotion applies to.</summary>
    public enum PromotionTargetType
    {
        Department,
        Customer,
        Product,
        Manufacturer,
        ProductVariation
    }

    /// <summary>Links a promotion with one department, customer, product, manufacturer or variation, by id.</summary>
    public class PromotionTarget
    {
        public long Id { get; set; }

        public long PromotionId { get; set; }

        public PromotionTargetType TargetType { get; set; }

        public long TargetId { get; set; }
    }
}
