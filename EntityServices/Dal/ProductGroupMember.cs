namespace Telravex.Acs.Dal
{
    /// <summary>A product's place in a group of products that belong together; a product is in one group at most.</summary>
    public class ProductGroupMember
    {
        public long Id { get; set; }

        public long GroupId { get; set; }

        public long ProductId { get; set; }
    }
}
