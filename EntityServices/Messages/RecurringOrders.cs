namespace Telravex.Acs.Services.Messages.RecurringOrders
{
    public class CancelRecurringEventRequest
    {
    }

    public class CancelRecurringEventResponse
    {
    }

    public class GetPaymentProfileRequest
    {
    }

    public class GetPaymentProfileResponse
    {
    }

    public class GetRecurringItemByIdRequest
    {
    }

    public class GetRecurringItemByIdResponse
    {
    }

    public class GetRecurringItemsByCustomerRequest
    {
    }

    public class GetRecurringItemsByCustomerResponse
    {
    }

    public class GetRecurringOrdersByCustomerRequest
    {
    }

    public class GetRecurringOrdersByCustomerResponse
    {
    }

    public class GetRecurringOrdersByParentRequest
    {
    }

    public class GetRecurringOrdersByParentResponse
    {
    }

    public class ProcessRecurringOrdersRequest
    {
    }

    public class UpdatePaymentProfileRequest
    {
    }

    public class UpdatePaymentProfileResponse
    {
    }

    public class UpdateRecurringItemRequest
    {
    }

    public class UpdateRecurringItemResponse
    {
    }

    public class UpdateRecurringItemShippingContactRequest
    {
    }

    public class UpdateRecurringItemShippingContactResponse
    {
    }
}
