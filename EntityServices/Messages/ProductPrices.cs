namespace Telravex.Acs.Services.Messages.ProductPrices
{
    public class AddProductPriceRequest
    {
    }

    public class AddProductPriceResponse
    {
    }

    public class GetTieredProductPricesRequest
    {
    }

    public class GetTieredProductPricesResponse
    {
    }

    public class ReadProductPriceByCurrencyRequest
    {
    }

    public class ReadProductPriceByCurrencyResponse
    {
    }

    public class ReadProductPriceRequest
    {
    }

    public class ReadProductPriceResponse
    {
    }

    public class UpdateProductPriceByCurrencyRequest
    {
    }

    public class UpdateProductPriceByCurrencyResponse
    {
    }

    public class UpdateProductPriceRequest
    {
    }

    public class UpdateProductPriceResponse
    {
    }
}
