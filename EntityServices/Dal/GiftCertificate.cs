namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A gift certificate that a shop sells, of an amount in a currency.</summary>
    public class GiftCertificate
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long CurrencyId { get; set; }

        public decimal Amount { get; set; }
    }

    /// <summary>A gift card that pays by its PIN, while it has a balance and has not expired.</summary>
    public class GiftCard
    {
        public long Id { get; set; }

        public string Pin { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Balance { get; set; }

        public DateTime ExpiryDate { get; set; }

        public bool Active { get; set; }
    }
}
