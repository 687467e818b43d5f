namespace Telravex.Acs.Dal
{
    /// <summary>A customer of a shop, with the user that logs in for it, if any.</summary>
    public class Customer
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long? UserId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Company { get; set; }
    }

    /// <summary>An amount or percentage off for one customer, in one currency, over a date range.</summary>
    public class CustomerDiscount : DatedDiscount
    {
        public long CustomerId { get; set; }
    }
}
