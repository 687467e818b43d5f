namespace Telravex.Acs.Services.Messages.AffiliatePrices
{
    public class AddAffiliatePriceRequest
    {
    }

    public class AddAffiliatePriceResponse
    {
    }

    public class ReadAffiliatePriceByCurrencyRequest
    {
    }

    public class ReadAffiliatePriceByCurrencyResponse
    {
    }

    public class ReadAffiliatePriceRequest
    {
    }

    public class ReadAffiliatePriceResponse
    {
    }

    public class UpdateAffiliatePriceByCurrencyRequest
    {
    }

    public class UpdateAffiliatePriceByCurrencyResponse
    {
    }

    public class UpdateAffiliatePriceRequest
    {
    }

    public class UpdateAffiliatePriceResponse
    {
    }
}
