namespace Telravex.Acs.Services.Messages.Orders
{
    public class CreateOrderRequest
    {
    }

    public class CreateOrderResponse
    {
    }

    public class EmailWarehouseAboutOrderRequest
    {
    }

    public class EmailWarehouseAboutOrderResponse
    {
    }

    public class GetOrderByIdAndEmailRequest
    {
    }

    public class GetOrderByIdAndEmailResponse
    {
    }

    public class GetOrderDetailsRequest
    {
    }

    public class GetOrderDetailsResponse
    {
    }

    public class GetOrderLineItemsRequest
    {
    }

    public class GetOrderLineItemsResponse
    {
    }

    public class GetOrdersBySearchRequest
    {
    }

    public class GetOrdersBySearchResponse
    {
    }

    public class GetOrdersRequest
    {
    }

    public class GetOrdersResponse
    {
    }

    public class GetTaxRateForOrderRequest
    {
    }

    public class GetTaxRateForOrderResponse
    {
    }

    public class GetTodaysOrderStatsRequest
    {
    }

    public class GetTodaysOrderStatsResponse
    {
    }

    public class ProcessOrderRequest
    {
    }

    public class SendOrderEmailRequest
    {
    }

    public class SendOrderEmailResponse
    {
    }

    public class UpdateBillingContactRequest
    {
    }

    public class UpdateBillingContactResponse
    {
    }

    public class UpdateDigitalDownloadAvialableLimitRequest
    {
    }

    public class UpdateDigitalDownloadAvialableLimitResponse
    {
    }

    public class UpdateLineItemStatusRequest
    {
    }

    public class UpdateLineItemStatusResponse
    {
    }

    public class UpdateOrderRequest
    {
    }

    public class UpdateOrderResponse
    {
    }

    public class UpdateShippingContactRequest
    {
    }

    public class UpdateShippingContactResponse
    {
    }
}
