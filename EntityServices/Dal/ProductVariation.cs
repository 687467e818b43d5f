namespace Telravex.Acs.Dal
{
    using System.Collections.Generic;

    /// <summary>One sellable form of a product.</summary>
    public class ProductVariation
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Sku { get; set; }

        public bool Active { get; set; }

        public decimal Weight { get; set; }

        /// <summary>What sets this variation apart from the others of its product (size, colour...).</summary>
        public List<ProductVariationOption> Options { get; set; } = new List<ProductVariationOption>();
    }
}
