namespace Telravex.Acs.Dal
{
    /// <summary>An affiliate of a shop, known by its code.</summary>
    public class Affiliate
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string Email { get; set; }

        public bool Active { get; set; }
    }

    /// <summary>What an affiliate earns on a sale it sent, in a currency: an amount, or a percentage of the sale.</summary>
    public class AffiliatePrice
    {
        public long Id { get; set; }

        public long AffiliateId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Price { get; set; }

        public bool IsPercentage { get; set; }
    }
}
