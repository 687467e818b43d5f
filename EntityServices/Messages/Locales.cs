/*
 * Request shapes for reading one locale, all locales or a shop's locales, and for getting or
 * creating a locale by code. Every read answers with LocaleResponse for one locale or
 * LocalesResponse for a list.
 */
namespace Telravex.Acs.Services.Messages.Locales
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class GetLocaleRequest
    {
        public long LocaleId { get; set; }
    }

    public class GetLocalesAllRequest
    {
    }

    public class GetLocalesByShopRequest
    {
        public long ShopId { get; set; }
    }

    public class GetOrCreateLocaleByCodeRequest
    {
        [Required]
        public string Code { get; set; }

        /// <summary>The name of the locale, where it is created.</summary>
        public string Name { get; set; }
    }

    public class LocaleResponse
    {
        public Locale Locale { get; set; }
    }

    public class LocalesResponse
    {
        public List<Locale> Locales { get; set; }
    }
}
