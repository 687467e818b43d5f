namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>An order of a customer in a shop.</summary>
    public class Order
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long? CustomerId { get; set; }

        public long OrderStatusId { get; set; }

        public string CurrencyCode { get; set; }

        public string Email { get; set; }

        public decimal Total { get; set; }

        public DateTime CreatedDate { get; set; }
    }
}
