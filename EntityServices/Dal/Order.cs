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

        /// <summary>Where the order's mails go: the billing contact's e-mail when ordered.</summary>
        public string Email { get; set; }

        public long BillingContactId { get; set; }

        public long ShippingContactId { get; set; }

        public long ShippingMethodId { get; set; }

        /// <summary>The lines at their unit prices.</summary>
        public decimal SubTotal { get; set; }

        /// <summary>What the promotion of the cart's code saves.</summary>
        public decimal Savings { get; set; }

        public decimal ShippingTotal { get; set; }

        public decimal Tax { get; set; }

        /// <summary>SubTotal less Savings, plus ShippingTotal and Tax.</summary>
        public decimal Total { get; set; }

        public DateTime CreatedDate { get; set; }

        /// <summary>The first order of a recurring item, for an order that repeats it.</summary>
        public long? ParentOrderId { get; set; }
    }

    /// <summary>A status of orders, seeded by name: New, Complete, Rejected, Shipped.</summary>
    public class OrderStatus
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A status of order lines, seeded by name: New, Shipped, Returned.</summary>
    public class LineItemStatus
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>The tax rate, in percent, of a shop's orders shipped to a region.</summary>
    public class TaxRate
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Region { get; set; }

        public decimal Rate { get; set; }
    }
}
