namespace Telravex.Acs.Services.Messages.ProductVariations
{
    /// <summary>What goes wrong in the ProductVariations area.</summary>
    public class ProductVariationsFault
    {
        public enum FaultDetail
        {
            ProductVariationNotFound,
            ProductNotFound,
            DuplicateSku
        }

        public FaultDetail Error { get; set; }
    }
}
