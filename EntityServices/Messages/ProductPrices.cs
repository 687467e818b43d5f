/*
 * Request and response shapes for a variation's prices per currency. Prices are added, read and
 * updated either by their own Id or by variation and currency code. A tiered view pairs each shop
 * price tier with a price. AddProductPriceRequest names the currency by CurrencyId, while the
 * by-currency requests use a [Required] CurrencyCode.
 */
namespace Telravex.Acs.Services.Messages.ProductPrices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AddProductPriceRequest
    {
        public long ProductVariationId { get; set; }

        public long CurrencyId { get; set; }

        /// <summary>
        /// The zero floor is inclusive: a price of 0 passes and -0.01 fails.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }
    }

    public class AddProductPriceResponse
    {
        public ProductPrice ProductPrice { get; set; }
    }

    public class GetTieredProductPricesRequest
    {
        public long ProductVariationId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    public class GetTieredProductPricesResponse
    {
        /// <summary>One price per price tier of the variation's shop, by rising minimum quantity.</summary>
        public List<TieredProductPrice> TieredPrices { get; set; }
    }

    /// <summary>The price of a variation at one price tier.</summary>
    public class TieredProductPrice
    {
        public long PriceTierId { get; set; }

        public int MinimumQuantity { get; set; }

        public decimal PercentOff { get; set; }

        public decimal Price { get; set; }
    }

    public class ReadProductPriceByCurrencyRequest
    {
        public long ProductVariationId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    public class ReadProductPriceByCurrencyResponse
    {
        public ProductPrice ProductPrice { get; set; }
    }

    public class ReadProductPriceRequest
    {
        public long Id { get; set; }
    }

    public class ReadProductPriceResponse
    {
        public ProductPrice ProductPrice { get; set; }
    }

    /// <summary>
    /// Reaches the price by variation and currency code instead of the price's Id, so a caller
    /// needs no price Id to update it.
    /// </summary>
    public class UpdateProductPriceByCurrencyRequest
    {
        public long ProductVariationId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }
    }

    public class UpdateProductPriceByCurrencyResponse
    {
        public ProductPrice ProductPrice { get; set; }
    }

    /// <summary>
    /// Carries only Id and Price, so the currency and variation of an existing price are not part
    /// of an update.
    /// </summary>
    public class UpdateProductPriceRequest
    {
        public long Id { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }
    }

    public class UpdateProductPriceResponse
    {
        public ProductPrice ProductPrice { get; set; }
    }
}
