namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A product variation that a customer orders again and again, by a recurring profile.</summary>
    public class RecurringItem
    {
        public long Id { get; set; }

        public long CustomerId { get; set; }

        public long ProductVariationId { get; set; }

        public long RecurringProfileId { get; set; }

        /// <summary>The cart line that the item was made from, if any.</summary>
        public long? LineItemId { get; set; }

        public int Quantity { get; set; }

        public DateTime NextDate { get; set; }

        public long? ShippingContactId { get; set; }

        public bool Active { get; set; }

        /// <summary>How many more orders the item makes: the profile's Occurrences when its first order is placed.</summary>
        public int TimesLeft { get; set; }

        public bool Cancelled { get; set; }

        /// <summary>The card that the item's orders are charged to; none are made without one.</summary>
        public long? PaymentProfileId { get; set; }
    }

    /// <summary>The card that a recurring item's orders are charged to.</summary>
    public class PaymentProfile
    {
        public long Id { get; set; }

        public string CardHolderName { get; set; }

        public string CardNumber { get; set; }

        public DateTime ExpiryDate { get; set; }
    }
}
