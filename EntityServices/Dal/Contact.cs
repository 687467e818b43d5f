namespace Telravex.Acs.Dal
{
    /// <summary>What a contact serves as.</summary>
    public enum ContactType
    {
        Billing = 1,
        Shipping = 2
    }

    /// <summary>An address of a customer, of one type; one of each type may be the customer's default.</summary>
    public class Contact
    {
        public long Id { get; set; }

        public long CustomerId { get; set; }

        public ContactType Type { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string Region { get; set; }

        public string PostalCode { get; set; }

        public string CountryCode { get; set; }

        public string Phone { get; set; }

        public bool Active { get; set; }

        public bool IsDefault { get; set; }
    }

    /// <summary>A mailing list that a contact subscribes to, by name.</summary>
    public class ContactSubscription
    {
        public long Id { get; set; }

        public long ContactId { get; set; }

        public string Name { get; set; }
    }
}
