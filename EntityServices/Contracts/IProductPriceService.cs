/*
 * Declares the product price operations as a contract: adding, updating and reading a price,
 * per-currency variants of update and read, and a read of tiered product prices.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ProductPrices;

    /// <summary>The operations of the ProductPriceService.</summary>
    public interface IProductPriceService
    {
        AddProductPriceResponse AddProductPrice(AddProductPriceRequest request);

        UpdateProductPriceResponse UpdateProductPrice(UpdateProductPriceRequest request);

        /// <summary>
        /// UpdateByCurrency and ReadByCurrency share their names with the affiliate price contract,
        /// but the parameter types differ, so one class could implement both contracts as
        /// overloads.
        /// </summary>
        UpdateProductPriceByCurrencyResponse UpdateByCurrency(UpdateProductPriceByCurrencyRequest request);

        ReadProductPriceResponse ReadProductPrice(ReadProductPriceRequest request);

        /// <summary>
        /// Tiered prices have a read here, while tiers themselves are managed through the price
        /// tier contract.
        /// </summary>
        GetTieredProductPricesResponse GetTieredProductPrices(GetTieredProductPricesRequest request);

        ReadProductPriceByCurrencyResponse ReadByCurrency(ReadProductPriceByCurrencyRequest request);
    }
}
