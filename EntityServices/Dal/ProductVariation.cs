namespace Telravex.Acs.Dal
{
    /// <summary>One sellable form of a product.</summary>
    public class ProductVariation
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Sku { get; set; }

        public bool Active { get; set; }
    }
}
