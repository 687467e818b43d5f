namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A shopping cart in a shop, of a customer once known, priced in a currency.</summary>
    public class ShoppingCart
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long? CustomerId { get; set; }

        public string CurrencyCode { get; set; }

        /// <summary>The affiliate that sent the customer, if any.</summary>
        public long? AffiliateId { get; set; }

        public DateTime CreatedDate { get; set; }
    }

    /// <summary>A line of a shopping cart, and of its order once bought.</summary>
    public class LineItem
    {
        public long Id { get; set; }

        public long? ShoppingCartId { get; set; }

        public long? OrderId { get; set; }

        public long ProductVariationId { get; set; }

        public int Quantity { get; set; }

        public decimal Price { get; set; }

        /// <summary>The gift registry item that the line buys, if any.</summary>
        public long? GiftRegistryItemId { get; set; }

        public long? LineItemStatusId { get; set; }

        public int DownloadsAvailable { get; set; }
    }
}
