namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A discount in percent on the products of a department.</summary>
    public class Discount
    {
        public long Id { get; set; }

        public long DepartmentId { get; set; }

        public string Name { get; set; }

        public decimal Percent { get; set; }
    }

    /// <summary>The reduced price of a product variation in a currency over a date range.</summary>
    public class DiscountPrice
    {
        public long Id { get; set; }

        public long ProductVariationId { get; set; }

        public long CurrencyId { get; set; }

        public decimal Price { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    /// <summary>An amount or percentage off a purchase whose total reaches a minimum amount in a currency.</summary>
    public class PurchaseDiscount
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long CurrencyId { get; set; }

        public decimal MinimumAmount { get; set; }

        public decimal Amount { get; set; }

        public bool IsPercentage { get; set; }
    }
}
