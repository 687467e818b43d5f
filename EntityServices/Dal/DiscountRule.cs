namespace Telravex.Acs.Dal
{
    /// <summary>A discount in percent on buying at least a number of a product.</summary>
    public class DiscountRule
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public int MinimumQuantity { get; set; }

        public decimal Percent { get; set; }
    }
}
