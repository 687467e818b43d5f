/*
 * Declares the order operations as a contract. It covers create and update, list and search reads,
 * details and line items, a lookup by id and email, today's statistics, two email actions, line
 * item status, tax rate, shipping and billing contact updates, a digital download limit update,
 * and order processing. Most methods return their own response type.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Orders;

    /// <summary>The operations of the OrderService.</summary>
    public interface IOrderService
    {
        CreateOrderResponse CreateOrder(CreateOrderRequest request);

        UpdateOrderResponse UpdateOrder(UpdateOrderRequest request);

        GetOrdersResponse GetOrders(GetOrdersRequest request);

        GetOrdersBySearchResponse GetOrdersBySearch(GetOrdersBySearchRequest request);

        /// <summary>
        /// The method and message names keep the spelling Avialable, and an implementation must
        /// match it exactly to satisfy the interface.
        /// </summary>
        UpdateDigitalDownloadAvialableLimitResponse UpdateDigitalDownloadAvialableLimit(UpdateDigitalDownloadAvialableLimitRequest request);

        GetTodaysOrderStatsResponse GetTodaysOrderStats(GetTodaysOrderStatsRequest request);

        /// <summary>
        /// Two email actions follow, one through SendOrderEmail and one that targets the warehouse,
        /// each with its own message pair.
        /// </summary>
        SendOrderEmailResponse SendOrderEmail(SendOrderEmailRequest request);

        EmailWarehouseAboutOrderResponse EmailWarehouseAboutOrder(EmailWarehouseAboutOrderRequest request);

        GetOrderDetailsResponse GetOrderDetails(GetOrderDetailsRequest request);

        /// <summary>
        /// Takes the same GetOrderDetailsRequest and returns the same GetOrderDetailsResponse as
        /// GetOrderDetails, so only the method chosen separates the admin read from the other.
        /// </summary>
        GetOrderDetailsResponse GetOrderDetailsAdmin(GetOrderDetailsRequest request);

        GetOrderLineItemsResponse GetOrderLineItems(GetOrderLineItemsRequest request);

        GetOrderByIdAndEmailResponse GetOrderByIdAndEmail(GetOrderByIdAndEmailRequest request);

        UpdateLineItemStatusResponse UpdateLineItemStatus(UpdateLineItemStatusRequest request);

        /// <summary>
        /// ProcessOrder returns void, the only order operation without a response object.
        /// </summary>
        void ProcessOrder(ProcessOrderRequest request);

        GetTaxRateForOrderResponse GetTaxRateForOrder(GetTaxRateForOrderRequest request);

        /// <summary>
        /// Shipping and billing contacts are updated through separate methods with their own
        /// message pairs, apart from UpdateOrder.
        /// </summary>
        UpdateShippingContactResponse UpdateShippingContact(UpdateShippingContactRequest request);

        UpdateBillingContactResponse UpdateBillingContact(UpdateBillingContactRequest request);
    }
}
