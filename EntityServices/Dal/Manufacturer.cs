namespace Telravex.Acs.Dal
{
    /// <summary>A manufacturer of a shop's products.</summary>
    public class Manufacturer
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public bool Active { get; set; }
    }
}
