namespace Telravex.Acs.Services.Messages.Contacts
{
    public class CreateContactRequest
    {
    }

    public class CreateContactResponse
    {
    }

    public class CreateContactSubscriptionRequest
    {
    }

    public class CreateContactSubscriptionResponse
    {
    }

    public class DefaultContactRequest
    {
    }

    public class DefaultContactResponse
    {
    }

    public class DeleteContactRequest
    {
    }

    public class DeleteContactResponse
    {
    }

    public class DeleteContactSubscriptionRequest
    {
    }

    public class DeleteContactSubscriptionResponse
    {
    }

    public class GetContactRequest
    {
    }

    public class GetContactResponse
    {
    }

    public class GetCustomerContactsRequest
    {
    }

    public class GetCustomerContactsResponse
    {
    }

    public class GetCustomerDefaultContactRequest
    {
    }

    public class GetCustomerDefaultContactResponse
    {
    }

    public class UpdateContactRequest
    {
    }

    public class UpdateContactResponse
    {
    }
}
