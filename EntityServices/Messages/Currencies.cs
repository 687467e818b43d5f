/*
 * Request and response shapes for creating currencies, listing them, looking one up by code,
 * updating and deleting them. Creation returns only the new id, while update returns the whole
 * Currency.
 */
namespace Telravex.Acs.Services.Messages.Currencies
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateCurrencyRequest
    {
        /// <summary>
        /// StringLength(3) sets only a maximum: "EU" passes and "EURO" fails, while Required
        /// rejects a blank code.
        /// </summary>
        [Required]
        [StringLength(3)]
        public string Code { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public bool Active { get; set; }
    }

    public class CreateCurrencyResponse
    {
        public long CurrencyId { get; set; }
    }

    public class DeleteCurrencyRequest
    {
        public long CurrencyId { get; set; }
    }

    public class DeleteCurrencyResponse
    {
    }

    public class ReadAllCurrenciesRequest
    {
    }

    public class ReadAllCurrenciesResponse
    {
        public List<Currency> Currencies { get; set; }
    }

    public class ReadCurrenciesRequest
    {
    }

    public class ReadCurrenciesResponse
    {
        public List<Currency> Currencies { get; set; }
    }

    public class ReadCurrencyByCodeRequest
    {
        /// <summary>
        /// Same limits as on create: a blank code or one longer than three characters fails.
        /// </summary>
        [Required]
        [StringLength(3)]
        public string Code { get; set; }
    }

    public class ReadCurrencyByCodeResponse
    {
        public Currency Currency { get; set; }
    }

    public class UpdateCurrencyRequest
    {
        public long CurrencyId { get; set; }

        /// <summary>
        /// Code is sent again on update, under the same limits as on create.
        /// </summary>
        [Required]
        [StringLength(3)]
        public string Code { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public bool Active { get; set; }
    }

    public class UpdateCurrencyResponse
    {
        public Currency Currency { get; set; }
    }
}
