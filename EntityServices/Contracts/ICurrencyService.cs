/*
 * Declares the currency operations as a contract: create, update and delete, a read by code, two
 * list reads with separate messages, and an id lookup by code.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Currencies;

    /// <summary>The operations of the CurrencyService.</summary>
    public interface ICurrencyService
    {
        CreateCurrencyResponse CreateCurrency(CreateCurrencyRequest request);

        UpdateCurrencyResponse UpdateCurrency(UpdateCurrencyRequest request);

        DeleteCurrencyResponse DeleteCurrency(DeleteCurrencyRequest request);

        ReadCurrencyByCodeResponse ReadCurrencyByCode(ReadCurrencyByCodeRequest request);

        ReadCurrenciesResponse ReadCurrencies(ReadCurrenciesRequest request);

        ReadAllCurrenciesResponse ReadAllCurrencies(ReadAllCurrenciesRequest request);

        /// <summary>
        /// Reuses CreateCurrencyRequest and CreateCurrencyResponse rather than a lookup pair of its
        /// own, so any change to those two types affects this lookup and CreateCurrency together.
        /// </summary>
        CreateCurrencyResponse GetCurrencyIdByCode(CreateCurrencyRequest request);
    }
}
