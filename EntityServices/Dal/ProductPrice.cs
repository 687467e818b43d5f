namespace Telravex.Acs.Dal
{
    /// <summary>The price of a variation in one currency.</summary>
    public class ProductPrice
    {
        public long Id { get; set; }

        public long ProductVariationId { get; set; }

        public long CurrencyId { get; set; }

        public decimal Price { get; set; }
    }
}
