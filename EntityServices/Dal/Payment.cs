namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A payment of an order: its amount, card or gift card, status and the gateway's transaction.</summary>
    public class Payment
    {
        public long Id { get; set; }

        public long OrderId { get; set; }

        public long PaymentStatusId { get; set; }

        public decimal Amount { get; set; }

        /// <summary>The gateway that takes a card payment.</summary>
        public long? PaymentGatewayId { get; set; }

        public string CardHolderName { get; set; }

        public string CardNumber { get; set; }

        public DateTime? ExpiryDate { get; set; }

        /// <summary>The PIN of the gift card that pays, for a gift-card payment.</summary>
        public string GiftCardPin { get; set; }

        public string TransactionId { get; set; }

        /// <summary>Why the payment was declined.</summary>
        public string Message { get; set; }
    }

    /// <summary>A status of payments, seeded by name: Pending, Completed, Failed.</summary>
    public class PaymentStatus
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
