namespace Telravex.Acs.Services.Messages.Currencies
{
    using System.ComponentModel.DataAnnotations;

    public class CreateCurrencyRequest
    {
        [Required]
        [StringLength(3)]
        public string Code { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public bool Active { get; set; }
    }

    public class CreateCurrencyResponse
    {
    }

    public class DeleteCurrencyRequest
    {
    }

    public class DeleteCurrencyResponse
    {
    }

    public class ReadAllCurrenciesRequest
    {
    }

    public class ReadAllCurrenciesResponse
    {
    }

    public class ReadCurrenciesRequest
    {
    }

    public class ReadCurrenciesResponse
    {
    }

    public class ReadCurrencyByCodeRequest
    {
    }

    public class ReadCurrencyByCodeResponse
    {
    }

    public class UpdateCurrencyRequest
    {
    }

    public class UpdateCurrencyResponse
    {
    }
}
