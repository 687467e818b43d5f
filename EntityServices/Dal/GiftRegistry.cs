namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A customer's list of gifts wished for an event.</summary>
    public class GiftRegistry
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long CustomerId { get; set; }

        public string Name { get; set; }

        public DateTime EventDate { get; set; }

        public long? ShippingContactId { get; set; }
    }

    /// <summary>A product variation wished for in a gift registry: how many are asked for and bought.</summary>
    public class GiftRegistryItem
    {
        public long Id { get; set; }

        public long GiftRegistryId { get; set; }

        public long ProductVariationId { get; set; }

        public int RequestedQuantity { get; set; }

        public int PurchasedQuantity { get; set; }

        public string Note { get; set; }
    }
}
