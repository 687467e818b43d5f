/*
 * Request and response shapes for a customer's contacts and their mailing-list subscriptions.
 * ContactDetails holds the fields that create and update share, so both validate the same required
 * name, street, city and country code. Create adds the customer and the type, and update adds the
 * id and the active flag.
 */
namespace Telravex.Acs.Services.Messages.Contacts
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    /// <summary>The name, address and means of contact of a contact.</summary>
    public class ContactDetails
    {
        /// <summary>
        /// Required fails on null, empty or whitespace-only values here and on Street, City and
        /// CountryCode; the other fields are optional.
        /// </summary>
        [Required]
        public string Name { get; set; }

        public string Email { get; set; }

        [Required]
        public string Street { get; set; }

        [Required]
        public string City { get; set; }

        public string Region { get; set; }

        public string PostalCode { get; set; }

        /// <summary>
        /// No length or format limit, so any non-blank code passes.
        /// </summary>
        [Required]
        public string CountryCode { get; set; }

        public string Phone { get; set; }
    }

    /// <summary>
    /// Validating this request also checks the inherited ContactDetails fields.
    /// </summary>
    public class CreateContactRequest : ContactDetails
    {
        public long CustomerId { get; set; }

        /// <summary>
        /// EnumDataType rejects a value not declared in ContactType, such as an integer cast to it.
        /// </summary>
        [EnumDataType(typeof(ContactType))]
        public ContactType Type { get; set; }
    }

    public class CreateContactResponse
    {
        public Contact Contact { get; set; }
    }

    /// <summary>Puts the contact on the mailing list of the name given.</summary>
    public class CreateContactSubscriptionRequest
    {
        public long ContactId { get; set; }

        /// <summary>
        /// Required, so a blank list name fails validation.
        /// </summary>
        [Required]
        public string Name { get; set; }
    }

    public class CreateContactSubscriptionResponse
    {
        public ContactSubscription ContactSubscription { get; set; }
    }

    /// <summary>Makes the contact its customer's default of its type.</summary>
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
    }

    public class DeleteContactSubscriptionRequest
    {
        public long Id { get; set; }
    }

    public class DeleteContactSubscriptionResponse
    {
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

        /// <summary>
        /// Same check as CreateContactRequest.Type: undeclared ContactType values fail.
        /// </summary>
        [EnumDataType(typeof(ContactType))]
        public ContactType Type { get; set; }
    }

    /// <summary>The customer's default contact of the type asked; null where it has none.</summary>
    public class GetCustomerDefaultContactResponse
    {
        public Contact Contact { get; set; }
    }

    /// <summary>
    /// Holds no CustomerId or Type, so neither can be changed through it.
    /// </summary>
    public class UpdateContactRequest : ContactDetails
    {
        public long Id { get; set; }

        public bool Active { get; set; }
    }

    public class UpdateContactResponse
    {
        public Contact Contact { get; set; }
    }
}
