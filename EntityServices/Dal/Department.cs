namespace Telravex.Acs.Dal
{
    /// <summary>A department of a shop's catalogue; departments form a tree.</summary>
    public class Department
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long? ParentId { get; set; }

        public long? ImageId { get; set; }

        public bool Active { get; set; }
    }
}
