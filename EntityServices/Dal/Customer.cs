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
    }

    /// <summary>A discount in percent that one customer gets.</summary>
    public class CustomerDiscount
    {
        public long Id { get; set; }

        public long CustomerId { get; set; }

        public decimal Percent { get; set; }
    }
}
