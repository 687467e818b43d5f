namespace Telravex.Acs.Dal
{
    /// <summary>A quantity break of a shop: from MinimumQuantity on, PercentOff is taken off the price.</summary>
    public class PriceTier
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public int MinimumQuantity { get; set; }

        public decimal PercentOff { get; set; }
    }
}
