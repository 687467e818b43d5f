namespace Telravex.Acs.Dal
{
    /// <summary>A product shown beside another one.</summary>
    public class ProductRelation
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public long RelatedProductId { get; set; }
    }
}
