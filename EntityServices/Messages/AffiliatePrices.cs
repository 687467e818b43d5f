/*
 * Request and response shapes for adding, reading and updating an affiliate's price in one
 * currency. A price is found either by its own id or by affiliate id with currency code, and each
 * response wraps the stored AffiliatePrice.
 */
namespace Telravex.Acs.Services.Messages.AffiliatePrices
{
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AddAffiliatePriceRequest
    {
        public long AffiliateId { get; set; }

        /// <summary>
        /// Required rejects a null, empty or whitespace-only code under DataAnnotations validation;
        /// no length limit is set.
        /// </summary>
        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Range lets zero through and rejects any negative price.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }

        public bool IsPercentage { get; set; }
    }

    public class AddAffiliatePriceResponse
    {
        public AffiliatePrice AffiliatePrice { get; set; }
    }

    public class ReadAffiliatePriceByCurrencyRequest
    {
        public long AffiliateId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    public class ReadAffiliatePriceByCurrencyResponse
    {
        public AffiliatePrice AffiliatePrice { get; set; }
    }

    public class ReadAffiliatePriceRequest
    {
        public long Id { get; set; }
    }

    public class ReadAffiliatePriceResponse
    {
        public AffiliatePrice AffiliatePrice { get; set; }
    }

    public class UpdateAffiliatePriceByCurrencyRequest
    {
        public long AffiliateId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }

        public bool IsPercentage { get; set; }
    }

    public class UpdateAffiliatePriceByCurrencyResponse
    {
        public AffiliatePrice AffiliatePrice { get; set; }
    }

    /// <summary>
    /// Carries no affiliate or currency code, so the id alone picks the price to change.
    /// </summary>
    public class UpdateAffiliatePriceRequest
    {
        public long Id { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }

        public bool IsPercentage { get; set; }
    }

    public class UpdateAffiliatePriceResponse
    {
        public AffiliatePrice AffiliatePrice { get; set; }
    }
}
