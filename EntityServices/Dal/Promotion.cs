namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A promotion of a shop, by its code, with a saving in percent while it runs.</summary>
    public class Promotion
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Code { get; set; }

        public decimal Percent { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    /// <summary>The amount a promotion saves in a currency.</summary>
    public class PromotionPrice
    {
        public long Id { get; set; }

        public long PromotionId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Amount { get; set; }
    }
}
