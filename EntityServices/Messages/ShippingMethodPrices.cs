namespace Telravex.Acs.Services.Messages.ShippingMethodPrices
{
    public class AddShippingMethodPriceRequest
    {
    }

    public class AddShippingMethodPriceResponse
    {
    }

    public class GetShippingMethodPriceByCurrencyRequest
    {
    }

    public class GetShippingMethodPriceByCurrencyResponse
    {
    }

    public class GetShippingMethodPricesByShippingMethodRequest
    {
    }

    public class GetShippingMethodPricesByShippingMethodResponse
    {
    }

    public class RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest
    {
    }

    public class RemoveShippingMethodPriceByShippingMethodAndCurrencyResponse
    {
    }

    public class UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest
    {
    }

    public class UpdateShippingMethodPriceByShippingMethodAndCurrencyResponse
    {
    }
}
