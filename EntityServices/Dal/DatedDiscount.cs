namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>The terms of a customer or customer group discount: an amount or percentage off, in one currency, over a date range.</summary>
    public abstract class DatedDiscount
    {
        public long Id { get; set; }

        public long CurrencyId { get; set; }

        public decimal Amount { get; set; }

        /// <summary>Whether Amount is a percentage off rather than an amount off.</summary>
        public bool IsPercentage { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
