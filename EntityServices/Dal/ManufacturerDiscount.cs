namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>An amount or percentage off the products of a manufacturer, in one currency, over a date range.</summary>
    public class ManufacturerDiscount
    {
        public long Id { get; set; }

        public long ManufacturerId { get; set; }

        public long CurrencyId { get; set; }

        public decimal Amount { get; set; }

        public bool IsPercentage { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
