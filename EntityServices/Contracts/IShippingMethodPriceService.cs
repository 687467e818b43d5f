/*
 * Declares the shipping method price operations as a contract. Prices are added, updated by
 * shipping method and currency, removed, and read by shipping method or by shipping method and
 * currency.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;

    /// <summary>The operations of the ShippingMethodPriceService.</summary>
    public interface IShippingMethodPriceService
    {
        /// <summary>
        /// Method names here are short, such as Add, Remove and ReadByShippingMethod, while the
        /// message type names spell out the shipping method and currency keys.
        /// </summary>
        AddShippingMethodPriceResponse Add(AddShippingMethodPriceRequest request);

        UpdateShippingMethodPriceByShippingMethodAndCurrencyResponse UpdateByShippingMethodAndCurrency(UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest request);

        /// <summary>
        /// Remove takes the message keyed by shipping method and currency, the same pairing the
        /// update uses.
        /// </summary>
        RemoveShippingMethodPriceByShippingMethodAndCurrencyResponse Remove(RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest request);

        GetShippingMethodPricesByShippingMethodResponse ReadByShippingMethod(GetShippingMethodPricesByShippingMethodRequest request);

        /// <summary>
        /// The per-currency read takes GetShippingMethodPriceByCurrencyRequest, whose name leaves
        /// out the shipping method that the method name includes.
        /// </summary>
        GetShippingMethodPriceByCurrencyResponse ReadByShippingMethodAndCurrency(GetShippingMethodPriceByCurrencyRequest request);
    }
}
