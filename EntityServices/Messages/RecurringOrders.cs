/*
 * Request and response shapes for recurring orders. They cover reading recurring items and the
 * orders tied to them, editing an item's quantity, schedule, shipping contact and payment card,
 * cancelling an item, and running a processing pass for a date. Most requests carry a single id,
 * and the responses wrap Dal entities such as RecurringItem, Order and PaymentProfile.
 */
namespace Telravex.Acs.Services.Messages.RecurringOrders
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CancelRecurringEventRequest
    {
        public long RecurringItemId { get; set; }
    }

    public class CancelRecurringEventResponse
    {
        public RecurringItem RecurringItem { get; set; }
    }

    public class GetPaymentProfileRequest
    {
        public long RecurringItemId { get; set; }
    }

    public class GetPaymentProfileResponse
    {
        public PaymentProfile PaymentProfile { get; set; }
    }

    public class GetRecurringItemByIdRequest
    {
        public long Id { get; set; }
    }

    public class GetRecurringItemByIdResponse
    {
        public RecurringItem RecurringItem { get; set; }
    }

    public class GetRecurringItemsByCustomerRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetRecurringItemsByCustomerResponse
    {
        public List<RecurringItem> RecurringItems { get; set; }
    }

    public class GetRecurringOrdersByCustomerRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetRecurringOrdersByCustomerResponse
    {
        public List<Order> Orders { get; set; }
    }

    /// <summary>The orders placed again from a first order.</summary>
    public class GetRecurringOrdersByParentRequest
    {
        public long ParentOrderId { get; set; }
    }

    public class GetRecurringOrdersByParentResponse
    {
        public List<Order> Orders { get; set; }
    }

    /// <summary>Places the orders of the recurring items due by this date.</summary>
    public class ProcessRecurringOrdersRequest
    {
        /// <summary>
        /// When unset, this holds DateTime.MinValue.
        /// </summary>
        public DateTime ProcessDate { get; set; }
    }

    /// <summary>The card that the recurring item's orders are charged to.</summary>
    public class UpdatePaymentProfileRequest
    {
        public long RecurringItemId { get; set; }

        [Required]
        public string CardHolderName { get; set; }

        /// <summary>
        /// [Required] rejects a blank number, but no attribute checks its length, format or digits.
        /// </summary>
        [Required]
        public string CardNumber { get; set; }

        /// <summary>
        /// A plain DateTime; no attribute relates it to the current date.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
    }

    public class UpdatePaymentProfileResponse
    {
        public PaymentProfile PaymentProfile { get; set; }
    }

    public class UpdateRecurringItemRequest
    {
        public long Id { get; set; }

        public long RecurringProfileId { get; set; }

        /// <summary>
        /// Range makes 1 the smallest quantity, so 0 or a negative value fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Quantity { get; set; }

        /// <summary>
        /// When unset, this holds DateTime.MinValue.
        /// </summary>
        public DateTime NextDate { get; set; }
    }

    public class UpdateRecurringItemResponse
    {
        public RecurringItem RecurringItem { get; set; }
    }

    public class UpdateRecurringItemShippingContactRequest
    {
        public long RecurringItemId { get; set; }

        public long ContactId { get; set; }
    }

    public class UpdateRecurringItemShippingContactResponse
    {
        public RecurringItem RecurringItem { get; set; }
    }
}
