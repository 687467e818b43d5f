/*
 * Declares the locale operations as a contract. Single reads return LocaleResponse and list reads
 * return LocalesResponse.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Locales;

    /// <summary>The operations of the LocaleService.</summary>
    public interface ILocaleService
    {
        LocaleResponse GetLocale(GetLocaleRequest request);

        LocalesResponse GetLocalesAll(GetLocalesAllRequest request);

        /// <summary>
        /// GetLocalesByShop and GetActiveLocalesByShop take the same GetLocalesByShopRequest and
        /// return the same LocalesResponse, so only the method chosen selects the active filter.
        /// </summary>
        LocalesResponse GetLocalesByShop(GetLocalesByShopRequest request);

        LocalesResponse GetActiveLocalesByShop(GetLocalesByShopRequest request);

        /// <summary>
        /// Returns the single-locale LocaleResponse, like GetLocale, although the call may create
        /// the locale.
        /// </summary>
        LocaleResponse GetOrCreateLocaleByCode(GetOrCreateLocaleByCodeRequest request);
    }
}
