namespace Telravex.Acs.Dal
{
    /// <summary>A carrier that ships the orders of a shop.</summary>
    public class Carrier
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public bool Active { get; set; }
    }
}
