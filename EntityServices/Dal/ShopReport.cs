namespace Telravex.Acs.Dal
{
    /// <summary>A report that a shop offers its administrators, viewed at its Url.</summary>
    public class ShopReport
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Url { get; set; }
    }
}
