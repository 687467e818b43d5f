/*
 * Exercises the contact service for one seeded customer: billing and shipping contacts, the
 * default contact per type, subscriptions on a contact, and the faults for unknown customers,
 * contacts and subscriptions. Every contact goes through the Create helper with the same address,
 * so tests vary only the type and name. Refusals come back as a ContactsFault, and the Fault
 * helper returns just its detail code.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Contacts;
    using Xunit;

    public class ContactServiceTests : TestDatabase
    {
        private readonly ContactService_Accessor contacts = ContactService_Accessor.AttachShadow(new ContactService());
        private readonly long customerId;

        public ContactServiceTests()
        {
            customerId = Insert(new Customer { FirstName = "Ann" }).Id;
        }

        [Fact]
        public void ContactsAreCreatedUpdatedListedAndDeleted()
        {
            long home = Create(ContactType.Billing, "Home").Id;
            long office = Create(ContactType.Shipping, "Office").Id;

            contacts.UpdateContact(new UpdateContactRequest { Id = office, Name = "Office", Street = "Side 2", City = "Oslo", CountryCode = "NO" });
            Assert.Equal("Oslo", contacts.GetContact(new GetContactRequest { Id = office }).Contact.City);
            // GetCustomerContacts answers only Home, the billing contact, while
            // GetAllCustomerContacts below also includes the shipping one.
            Assert.Equal(new[] { "Home" }, contacts.GetCustomerContacts(new GetCustomerContactsRequest { CustomerId = customerId }).Contacts.Select(c => c.Name));

            contacts.DeleteContact(new DeleteContactRequest { Id = home });
            Assert.Equal(new[] { "Office" }, contacts.GetAllCustomerContacts(new GetCustomerContactsRequest { CustomerId = customerId }).Contacts.Select(c => c.Name));
        }

        [Fact]
        public void OneDefaultContactPerType()
        {
            long first = Create(ContactType.Billing, "First").Id;
            long second = Create(ContactType.Billing, "Second").Id;
            long shipping = Create(ContactType.Shipping, "Shipping").Id;
            // Creating contacts sets no default on its own.
            Assert.Null(Default(ContactType.Billing));

            // Defaults are set in the order first, shipping, second. Second then replaces first as
            // the billing default, and the billing change leaves the shipping default untouched.
            foreach (long id in new[] { first, shipping, second })
            {
                contacts.SetDefaultContactType(new DefaultContactRequest { ContactId = id });
            }

            Assert.Equal(second, Default(ContactType.Billing).Id);
            Assert.Equal(shipping, Default(ContactType.Shipping).Id);
        }

        [Fact]
        public void SubscriptionsAreAddedOnceAndRemoved()
        {
            CreateContactSubscriptionRequest news = new CreateContactSubscriptionRequest { ContactId = Create(ContactType.Billing, "Home").Id, Name = "News" };
            long id = contacts.CreateContactSubscription(news).ContactSubscription.Id;
            // Sending the same subscription request again returns the existing id instead of
            // making a second row.
            Assert.Equal(id, contacts.CreateContactSubscription(news).ContactSubscription.Id);

            contacts.DeleteContactSubscription(new DeleteContactSubscriptionRequest { Id = id });
            // A second delete of the same subscription finds nothing and raises
            // SubscriptionNotFound.
            Assert.Equal(ContactsFault.Detail.SubscriptionNotFound, Fault(() => contacts.DeleteContactSubscription(new DeleteContactSubscriptionRequest { Id = id })));
        }

        [Fact]
        public void RefusesAnUnknownCustomerAndAnUnknownContact()
        {
            // Neither customer 99 nor contact 99 is seeded.
            Assert.Equal(ContactsFault.Detail.CustomerNotFound, Fault(() => contacts.GetCustomerContacts(new GetCustomerContactsRequest { CustomerId = 99 })));
            Assert.Equal(ContactsFault.Detail.ContactNotFound, Fault(() => contacts.GetContact(new GetContactRequest { Id = 99 })));
        }

        private Contact Create(ContactType type, string name)
        {
            return contacts.CreateContact(new CreateContactRequest { CustomerId = customerId, Type = type, Name = name, Street = "Main 1", City = "Bergen", CountryCode = "NO" }).Contact;
        }

        /// <summary>
        /// Takes a Func&lt;object&gt; so that calls returning a response can be passed as lambdas.
        /// </summary>
        private static ContactsFault.Detail Fault(Func<object> call)
        {
            return Assert.Throws<FaultException<ContactsFault>>(call).Detail.Error;
        }

        private Contact Default(ContactType type)
        {
            return contacts.GetCustomerDefaultContact(new GetCustomerDefaultContactRequest { CustomerId = customerId, Type = type }).Contact;
        }
    }
}
