/*
 * Declares the affiliate price operations as a contract: adding, updating and reading a price,
 * each with a per-currency variant for update and read, and each with its own request and response
 * message pair.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.AffiliatePrices;

    /// <summary>The operations of the AffiliatePriceService.</summary>
    public interface IAffiliatePriceService
    {
        AddAffiliatePriceResponse AddAffiliatePrice(AddAffiliatePriceRequest request);

        UpdateAffiliatePriceResponse UpdateAffiliatePrice(UpdateAffiliatePriceRequest request);

        /// <summary>
        /// The short name UpdateByCurrency also appears on the product price contract, but the
        /// parameter types differ, so one class could implement both as overloads.
        /// </summary>
        UpdateAffiliatePriceByCurrencyResponse UpdateByCurrency(UpdateAffiliatePriceByCurrencyRequest request);

        ReadAffiliatePriceResponse ReadAffiliatePrice(ReadAffiliatePriceRequest request);

        ReadAffiliatePriceByCurrencyResponse ReadByCurrency(ReadAffiliatePriceByCurrencyRequest request);
    }
}
