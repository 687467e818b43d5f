namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A discount in percent that applies from a minimum quantity or order total, over a date range.</summary>
    public class DiscountRule
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public int MinimumQuantity { get; set; }

        public decimal MinimumOrderTotal { get; set; }

        public decimal Percent { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
