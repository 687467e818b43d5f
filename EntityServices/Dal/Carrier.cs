namespace Telravex.Acs.Dal
{
    /// <summary>A carrier that ships the orders of a shop.</summary>
    public class Carrier
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        /// <summary>The address of the carrier's page that tracks a parcel.</summary>
        public string TrackingUrl { get; set; }

        public bool Active { get; set; }
    }
}
