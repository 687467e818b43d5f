namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>An entry of a shop's activity log: what was done, by whom and when.</summary>
    public class ShopActivity
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Description { get; set; }

        public string UserName { get; set; }

        public DateTime Date { get; set; }
    }
}
