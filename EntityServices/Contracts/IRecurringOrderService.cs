/*
 * Declares the recurring order operations as a contract. It covers a processing run, reads of
 * recurring orders by customer and by parent, reads of recurring items for a customer with an
 * admin variant, a read by id, updates of an item and its shipping contact, cancelling a recurring
 * event, and reading and updating a payment profile.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.RecurringOrders;

    /// <summary>The operations of the RecurringOrderService.</summary>
    public interface IRecurringOrderService
    {
        /// <summary>
        /// ProcessRecurringOrders returns void, the only method here without a response object.
        /// </summary>
        void ProcessRecurringOrders(ProcessRecurringOrdersRequest request);

        GetRecurringOrdersByCustomerResponse GetRecurringOrdersByCustomer(GetRecurringOrdersByCustomerRequest request);

        GetRecurringOrdersByParentResponse GetRecurringOrdersByParent(GetRecurringOrdersByParentRequest request);

        GetRecurringItemsByCustomerResponse GetRecurringItemsByCustomer(GetRecurringItemsByCustomerRequest request);

        /// <summary>
        /// Takes the same GetRecurringItemsByCustomerRequest and returns the same response as
        /// GetRecurringItemsByCustomer, so only the method chosen separates the admin read.
        /// </summary>
        GetRecurringItemsByCustomerResponse GetRecurringItemsByCustomerAdmin(GetRecurringItemsByCustomerRequest request);

        GetRecurringItemByIdResponse GetRecurringItemById(GetRecurringItemByIdRequest request);

        UpdateRecurringItemResponse UpdateRecurringItem(UpdateRecurringItemRequest request);

        CancelRecurringEventResponse CancelRecurringEvent(CancelRecurringEventRequest request);

        /// <summary>
        /// Payment profile update and read are paired here, apart from the recurring profile
        /// contract.
        /// </summary>
        UpdatePaymentProfileResponse UpdatePaymentProfile(UpdatePaymentProfileRequest request);

        GetPaymentProfileResponse GetPaymentProfile(GetPaymentProfileRequest request);

        UpdateRecurringItemShippingContactResponse UpdateRecurringItemShippingContact(UpdateRecurringItemShippingContactRequest request);
    }
}
