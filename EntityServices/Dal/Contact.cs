namespace Telravex.Acs.Dal
{
    /// <summary>An address of a customer; one of them is the customer's default.</summary>
    public class Contact
    {
        public long Id { get; set; }

        public long CustomerId { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string Address { get; set; }

        public string CountryCode { get; set; }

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
