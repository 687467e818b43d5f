/*
 * Manages customers' contacts and the mailing-list subscriptions of each contact. Every call
 * validates its request and works in its own AcsContext. Contacts are looked up through
 * FindContact and customers are checked through CheckCustomer, and both turn a missing row into a
 * contacts fault. Create and update share Fill, so both copy the same address fields; a contact's
 * customer and type are set only at creation. SetDefaultContactType keeps one default per customer
 * and type by clearing the old default in the same save that sets the new one.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Contacts;

    /// <summary>The contacts (billing and shipping addresses) of customers, their defaults and mailing-list subscriptions.</summary>
    public class ContactService : IContactService
    {
        /// <summary>Makes the contact its customer's default of its type, in place of the one before.</summary>
        public DefaultContactResponse SetDefaultContactType(DefaultContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DefaultContactRequest>(request, "DefaultContactRequest");
            using (AcsContext db = new AcsContext())
            {
                Contact contact = FindContact(db, request.ContactId);
                // This clears every default of the same customer and type, including this contact
                // if it already was one. Only the type given matters, so changing one type's
                // default leaves the customer's defaults of other types alone. Both the clearing
                // and the setting are written by the single SaveChanges below.
                foreach (Contact other in db.Contacts.Where(c => c.CustomerId == contact.CustomerId && c.Type == contact.Type && c.IsDefault))
                {
                    other.IsDefault = false;
                }

                contact.IsDefault = true;
                db.SaveChanges();
                return new DefaultContactResponse { Contact = contact };
            }
        }

        /// <summary>Adds an active contact of the type given to the customer.</summary>
        public CreateContactResponse CreateContact(CreateContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateContactRequest>(request, "CreateContactRequest");
            using (AcsContext db = new AcsContext())
            {
                CheckCustomer(db, request.CustomerId);
                // A new contact always starts active and is not made a default here; only
                // SetDefaultContactType sets IsDefault. CustomerId and Type come from the request,
                // and no other method here changes them.
                Contact contact = new Contact { CustomerId = request.CustomerId, Type = request.Type, Active = true };
                // Fill takes the request as its ContactDetails, so the same fields are copied as
                // on update.
                Fill(contact, request);
                db.Contacts.Add(contact);
                db.SaveChanges();
                return new CreateContactResponse { Contact = contact };
            }
        }

        /// <summary>Puts the contact on the mailing list named; answers the subscription it has there.</summary>
        public CreateContactSubscriptionResponse CreateContactSubscription(CreateContactSubscriptionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateContactSubscriptionRequest>(request, "CreateContactSubscriptionRequest");
            using (AcsContext db = new AcsContext())
            {
                // The contact is looked up only so that an unknown id ends in ContactNotFound; the
                // result is not used.
                FindContact(db, request.ContactId);
                // Subscribing twice is harmless. An existing subscription of this contact under
                // this name is returned as it is; only a missing one is added and saved.
                ContactSubscription subscription = db.ContactSubscriptions.FirstOrDefault(s => s.ContactId == request.ContactId && s.Name == request.Name);
                if (subscription == null)
                {
                    subscription = new ContactSubscription { ContactId = request.ContactId, Name = request.Name };
                    db.ContactSubscriptions.Add(subscription);
                    db.SaveChanges();
                }

                return new CreateContactSubscriptionResponse { ContactSubscription = subscription };
            }
        }

        public UpdateContactResponse UpdateContact(UpdateContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateContactRequest>(request, "UpdateContactRequest");
            using (AcsContext db = new AcsContext())
            {
                Contact contact = FindContact(db, request.Id);
                Fill(contact, request);
                // Active comes from the request. Type, CustomerId and IsDefault keep their stored
                // values, so a contact made inactive can still be its customer's default.
                contact.Active = request.Active;
                db.SaveChanges();
                return new UpdateContactResponse { Contact = contact };
            }
        }

        /// <summary>Deletes the contact with its subscriptions.</summary>
        public DeleteContactResponse DeleteContact(DeleteContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteContactRequest>(request, "DeleteContactRequest");
            using (AcsContext db = new AcsContext())
            {
                Contact contact = FindContact(db, request.Id);
                // The subscriptions are marked for removal before the contact, and one SaveChanges
                // writes both. This way no subscription row is left with this contact's id.
                db.ContactSubscriptions.RemoveRange(db.ContactSubscriptions.Where(s => s.ContactId == contact.Id));
                db.Contacts.Remove(contact);
                db.SaveChanges();
                return new DeleteContactResponse();
            }
        }

        public GetContactResponse GetContact(GetContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetContactRequest>(request, "GetContactRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetContactResponse { Contact = FindContact(db, request.Id) };
            }
        }

        public GetCustomerDefaultContactResponse GetCustomerDefaultContact(GetCustomerDefaultContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerDefaultContactRequest>(request, "GetCustomerDefaultContactRequest");
            using (AcsContext db = new AcsContext())
            {
                // An unknown customer is a fault. A known customer with no default of the
                // requested type gets a response whose Contact is null.
                CheckCustomer(db, request.CustomerId);
                Contact contact = db.Contacts.FirstOrDefault(c => c.CustomerId == request.CustomerId && c.Type == request.Type && c.IsDefault);
                return new GetCustomerDefaultContactResponse { Contact = contact };
            }
        }

        /// <summary>Every contact of the customer, active or not.</summary>
        public GetCustomerContactsResponse GetAllCustomerContacts(GetCustomerContactsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerContactsRequest>(request, "GetCustomerContactsRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetCustomerContactsResponse { Contacts = ContactsOf(db, request.CustomerId, false) };
            }
        }

        /// <summary>The active contacts of the customer.</summary>
        public GetCustomerContactsResponse GetCustomerContacts(GetCustomerContactsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerContactsRequest>(request, "GetCustomerContactsRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetCustomerContactsResponse { Contacts = ContactsOf(db, request.CustomerId, true) };
            }
        }

        /// <summary>Takes the contact off a mailing list.</summary>
        public DeleteContactSubscriptionResponse DeleteContactSubscription(DeleteContactSubscriptionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteContactSubscriptionRequest>(request, "DeleteContactSubscriptionRequest");
            using (AcsContext db = new AcsContext())
            {
                // The subscription is found by its own id, not by contact and name as in
                // CreateContactSubscription. A missing one ends in SubscriptionNotFound.
                ContactSubscription subscription = db.ContactSubscriptions.Find(request.Id);
                if (subscription == null)
                {
                    throw FaultsAssembler.MakeContactsFaultException(ContactsFault.Detail.SubscriptionNotFound);
                }

                db.ContactSubscriptions.Remove(subscription);
                db.SaveChanges();
                return new DeleteContactSubscriptionResponse();
            }
        }

        /// <summary>
        /// Shared by both list calls. The customer must exist. The test (c.Active || !activeOnly)
        /// lets every contact through when activeOnly is false, and only active ones when it is
        /// true. Results are ordered by Id.
        /// </summary>
        private static List<Contact> ContactsOf(AcsContext db, long customerId, bool activeOnly)
        {
            CheckCustomer(db, customerId);
            return db.Contacts.Where(c => c.CustomerId == customerId && (c.Active || !activeOnly)).OrderBy(c => c.Id).ToList();
        }

        private static void CheckCustomer(AcsContext db, long customerId)
        {
            if (!db.Customers.Any(c => c.Id == customerId))
            {
                throw FaultsAssembler.MakeContactsFaultException(ContactsFault.Detail.CustomerNotFound);
            }
        }

        private static Contact FindContact(AcsContext db, long id)
        {
            Contact contact = db.Contacts.Find(id);
            if (contact == null)
            {
                throw FaultsAssembler.MakeContactsFaultException(ContactsFault.Detail.ContactNotFound);
            }

            return contact;
        }

        /// <summary>
        /// Copies the eight name, address and phone fields. Type, CustomerId, Active and IsDefault
        /// are left to the callers, so create and update each decide them.
        /// </summary>
        private static void Fill(Contact contact, ContactDetails details)
        {
            contact.Name = details.Name;
            contact.Email = details.Email;
            contact.Street = details.Street;
            contact.City = details.City;
            contact.Region = details.Region;
            contact.PostalCode = details.PostalCode;
            contact.CountryCode = details.CountryCode;
            contact.Phone = details.Phone;
        }
    }
}
