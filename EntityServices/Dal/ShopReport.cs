namespace Telravex.Acs.Dal
{
    /// <summary>A report that a shop offers, by name.</summary>
    public class ShopReport
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public string Query { get; set; }
    }
}
