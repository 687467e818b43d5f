/*
 * Names each way a ShippingMethodPrices request can fail, carried back as one fault value.
 */
namespace Telravex.Acs.Services.Messages.ShippingMethodPrices
{
    /// <summary>What goes wrong in the ShippingMethodPrices area.</summary>
    public class ShippingMethodPriceFault
    {
        public enum FaultDetail
        {
            ShippingMethodPriceNotFound,
            ShippingMethodNotFound,
            CurrencyNotFound,
            DuplicateShippingMethodPrice
        }

        /// <summary>
        /// Unset, this reads as ShippingMethodPriceNotFound, the zero member.
        /// </summary>
        public FaultDetail Error { get; set; }
    }
}
