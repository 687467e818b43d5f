/*
 * Request and response shapes for a shipping method's prices, one per currency: add, read by
 * currency or for the whole method, update, and remove. The Remove and Update requests carry no
 * price id, so the pair of ShippingMethodId and CurrencyCode is what selects the price.
 */
namespace Telravex.Acs.Services.Messages.ShippingMethodPrices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AddShippingMethodPriceRequest
    {
        public long ShippingMethodId { get; set; }

        /// <summary>
        /// [Required] only: any non-blank text passes, with no length or format check.
        /// </summary>
        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Range with double bounds admits 0 and rejects any negative price.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }
    }

    public class AddShippingMethodPriceResponse
    {
        public ShippingMethodPrice ShippingMethodPrice { get; set; }
    }

    public class GetShippingMethodPriceByCurrencyRequest
    {
        public long ShippingMethodId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    public class GetShippingMethodPriceByCurrencyResponse
    {
        public ShippingMethodPrice ShippingMethodPrice { get; set; }
    }

    public class GetShippingMethodPricesByShippingMethodRequest
    {
        public long ShippingMethodId { get; set; }
    }

    public class GetShippingMethodPricesByShippingMethodResponse
    {
        public List<ShippingMethodPrice> ShippingMethodPrices { get; set; }
    }

    public class RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest
    {
        public long ShippingMethodId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    public class RemoveShippingMethodPriceByShippingMethodAndCurrencyResponse
    {
    }

    public class UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest
    {
        public long ShippingMethodId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// The same bounds as AddShippingMethodPriceRequest.Price, kept in step by hand, since the
        /// classes share no base.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }
    }

    public class UpdateShippingMethodPriceByShippingMethodAndCurrencyResponse
    {
        public ShippingMethodPrice ShippingMethodPrice { get; set; }
    }
}
