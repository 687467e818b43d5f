/*
 * Declares the contact operations as a contract, covering contact create, update, delete and read,
 * reads of a customer's contacts and default contact, setting a default contact type, and creating
 * and deleting contact subscriptions.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Contacts;

    /// <summary>The operations of the ContactService.</summary>
    public interface IContactService
    {
        /// <summary>
        /// Default contact type gets its own request and response pair, apart from CreateContact
        /// and UpdateContact.
        /// </summary>
        DefaultContactResponse SetDefaultContactType(DefaultContactRequest request);

        CreateContactResponse CreateContact(CreateContactRequest request);

        CreateContactSubscriptionResponse CreateContactSubscription(CreateContactSubscriptionRequest request);

        UpdateContactResponse UpdateContact(UpdateContactRequest request);

        DeleteContactResponse DeleteContact(DeleteContactRequest request);

        GetContactResponse GetContact(GetContactRequest request);

        GetCustomerDefaultContactResponse GetCustomerDefaultContact(GetCustomerDefaultContactRequest request);

        /// <summary>
        /// Shares GetCustomerContactsRequest and GetCustomerContactsResponse with
        /// GetCustomerContacts below, so changing either message type changes both methods at once.
        /// </summary>
        GetCustomerContactsResponse GetAllCustomerContacts(GetCustomerContactsRequest request);

        GetCustomerContactsResponse GetCustomerContacts(GetCustomerContactsRequest request);

        DeleteContactSubscriptionResponse DeleteContactSubscription(DeleteContactSubscriptionRequest request);
    }
}
