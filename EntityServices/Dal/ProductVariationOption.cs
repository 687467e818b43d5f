namespace Telravex.Acs.Dal
{
    /// <summary>An option of a variation, such as Size = M or Colour = Red.</summary>
    public class ProductVariationOption
    {
        public long Id { get; set; }

        public long ProductVariationId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
