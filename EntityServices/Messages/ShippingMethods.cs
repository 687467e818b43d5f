namespace Telravex.Acs.Services.Messages.ShippingMethods
{
    public class CreateShippingMethodRequest
    {
    }

    public class CreateShippingMethodResponse
    {
    }

    public class DeleteShippingMethodRequest
    {
    }

    public class DeleteShippingMethodResponse
    {
    }

    public class GetActiveShippingMethodsByCarrierAndCurrencyRequest
    {
    }

    public class GetActiveShippingMethodsByShopAndCurrencyRequest
    {
    }

    public class GetActiveShippingMethodsByShopWitheShipRequest
    {
    }

    public class GetActiveShippingMethodsByShopWitheShipResponse
    {
    }

    public class GetShipLabelsByShipmentRequest
    {
    }

    public class GetShipLabelsByShipmentResponse
    {
    }

    public class GetShippingMethodRequest
    {
    }

    public class GetShippingMethodResponse
    {
    }

    public class GetShippingMethodsByCarrierRequest
    {
    }

    public class GetShippingMethodsByShopRequest
    {
    }

    public class GetShippingMethodsResponse
    {
    }

    public class GeteShipLabelsByShipmentFromeShipRequest
    {
    }

    public class GeteShipLabelsByShipmentFromeShipResponse
    {
    }

    public class SaveShipLabelsByShipmentRequest
    {
    }

    public class SaveShipLabelsByShipmentResponse
    {
    }

    public class UpdateShippingMethodRequest
    {
    }

    public class UpdateShippingMethodResponse
    {
    }
}
