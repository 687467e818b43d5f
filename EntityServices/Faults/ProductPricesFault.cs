/*
 * Names each way a ProductPrices request can fail, carried back as a single fault value.
 */
namespace Telravex.Acs.Services.Messages.ProductPrices
{
    /// <summary>What goes wrong in the ProductPrices area.</summary>
    public class ProductPricesFault
    {
        public enum FaultDetail
        {
            ProductPriceNotFound,
            ProductVariationNotFound,
            CurrencyNotFound,
            DuplicateProductPrice
        }

        /// <summary>
        /// Unset, this reads as ProductPriceNotFound, the member valued zero.
        /// </summary>
        public FaultDetail Error { get; set; }
    }
}
