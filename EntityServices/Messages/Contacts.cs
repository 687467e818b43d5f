namespace Telravex.Acs.Services.Messages.Contacts
{
    using System.Collections.Generic;
    using Telravex.Acs.Dal;

    public class CreateContactRequest
    {
        public long CustomerId { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string Address { get; set; }

        public string CountryCode { get; set; }
    }

    public class CreateContactResponse
    {
        public Contact Contact { get; set; }
    }

    public class CreateContactSubscriptionRequest
    {
        public long ContactId { get; set; }

        public string Name { get; set; }
    }

    public class CreateContactSubscriptionResponse
    {
        public ContactSubscription ContactSubscription { get; set; }
    }

    /// <summary>Makes the contact its customer's default.</summary>
    public class DefaultContactRequest
    {
        public long ContactId { get; set; }
    }

    public class DefaultContactResponse
    {
        public Contact Contact { get; set; }
    }

    public class DeleteContactRequest
    {
        public long Id { get; set; }
    }

    public class DeleteContactResponse
    {
        public bool Deleted { get; set; }
    }

    public class DeleteContactSubscriptionRequest
    {
        public long Id { get; set; }
    }

    public class DeleteContactSubscriptionResponse
    {
        public bool Deleted { get; set; }
    }

    public class GetContactRequest
    {
        public long Id { get; set; }
    }

    public class GetContactResponse
    {
        public Contact Contact { get; set; }
    }

    public class GetCustomerContactsRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetCustomerContactsResponse
    {
        public List<Contact> Contacts { get; set; }
    }

    public class GetCustomerDefaultContactRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetCustomerDefaultContactResponse
    {
        public Contact Contact { get; set; }
    }

    public class UpdateContactRequest
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string Address { get; set; }

        public string CountryCode { get; set; }
    }

    public class UpdateContactResponse
    {
        public Contact Contact { get; set; }
    }
}
