namespace Telravex.Acs.Services.Messages.Orders
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    /// <summary>
    /// Turns the shop's cart into an order priced in the currency (less what the promotion of the code saves),
    /// shipped by the method to the shipping contact, with the payments to take.
    /// </summary>
    public class CreateOrderRequest
    {
        public long ShopId { get; set; }

        public long ShoppingCartId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        public string PromoCode { get; set; }

        public long ShippingMethodId { get; set; }

        public long BillingContactId { get; set; }

        public long ShippingContactId { get; set; }

        /// <summary>Amount and gateway with the card details, or amount and gift card PIN.</summary>
        [Required]
        public List<Payment> Payments { get; set; }
    }

    public class CreateOrderResponse
    {
        public Order Order { get; set; }

        public List<Payment> Payments { get; set; }
    }

    public class EmailWarehouseAboutOrderRequest
    {
        public long OrderId { get; set; }
    }

    public class EmailWarehouseAboutOrderResponse
    {
        public bool Sent { get; set; }
    }

    public class GetOrderByIdAndEmailRequest
    {
        public long OrderId { get; set; }

        public string Email { get; set; }
    }

    public class GetOrderByIdAndEmailResponse
    {
        public Order Order { get; set; }
    }

    /// <summary>An order of the shop, of the customer; the admin lookup does not check the customer.</summary>
    public class GetOrderDetailsRequest
    {
        public long ShopId { get; set; }

        public long OrderId { get; set; }

        public long CustomerId { get; set; }
    }

    public class GetOrderDetailsResponse
    {
        public Order Order { get; set; }

        public List<LineItem> LineItems { get; set; }

        public Contact BillingContact { get; set; }

        public Contact ShippingContact { get; set; }
    }

    public class GetOrderLineItemsRequest
    {
        public long OrderId { get; set; }
    }

    public class GetOrderLineItemsResponse
    {
        public List<LineItem> LineItems { get; set; }
    }

    /// <summary>The orders of the shop whose id is or email holds the search term, of the status and placed between the dates given.</summary>
    public class GetOrdersBySearchRequest
    {
        public long ShopId { get; set; }

        public string SearchTerm { get; set; }

        public long? OrderStatusId { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }
    }

    public class GetOrdersBySearchResponse
    {
        public List<Order> Orders { get; set; }
    }

    /// <summary>The orders of the shop; of one customer where given.</summary>
    public class GetOrdersRequest
    {
        public long ShopId { get; set; }

        public long? CustomerId { get; set; }
    }

    public class GetOrdersResponse
    {
        public List<Order> Orders { get; set; }
    }

    public class GetTaxRateForOrderRequest
    {
        public long OrderId { get; set; }
    }

    public class GetTaxRateForOrderResponse
    {
        public decimal TaxRate { get; set; }

        public decimal Tax { get; set; }
    }

    /// <summary>The shop's orders placed today in the currency.</summary>
    public class GetTodaysOrderStatsRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    public class GetTodaysOrderStatsResponse
    {
        public int OrderCount { get; set; }

        public decimal Total { get; set; }
    }

    /// <summary>Processes the order with its Pending payments.</summary>
    public class ProcessOrderRequest
    {
        public long OrderId { get; set; }
    }

    public class SendOrderEmailRequest
    {
        public long OrderId { get; set; }
    }

    public class SendOrderEmailResponse
    {
        public bool Sent { get; set; }
    }

    public class UpdateBillingContactRequest
    {
        public long OrderId { get; set; }

        public long ContactId { get; set; }
    }

    public class UpdateBillingContactResponse
    {
        public Contact BillingContact { get; set; }
    }

    public class UpdateDigitalDownloadAvialableLimitRequest
    {
        public long LineItemId { get; set; }

        public int DownloadsAvailable { get; set; }
    }

    public class UpdateDigitalDownloadAvialableLimitResponse
    {
        public LineItem LineItem { get; set; }
    }

    public class UpdateLineItemStatusRequest
    {
        public long LineItemId { get; set; }

        public long LineItemStatusId { get; set; }
    }

    public class UpdateLineItemStatusResponse
    {
        public LineItem LineItem { get; set; }
    }

    public class UpdateOrderRequest
    {
        public long Id { get; set; }

        public long OrderStatusId { get; set; }

        [Required]
        public string Email { get; set; }
    }

    public class UpdateOrderResponse
    {
        public Order Order { get; set; }
    }

    public class UpdateShippingContactRequest
    {
        public long OrderId { get; set; }

        public long ContactId { get; set; }
    }

    public class UpdateShippingContactResponse
    {
        public Contact ShippingContact { get; set; }
    }
}
