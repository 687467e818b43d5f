namespace Telravex.Acs.Dal
{
    /// <summary>An attribute that the products of a product type carry, such as the author of a book.</summary>
    public class ProductTypeAttribute
    {
        public long Id { get; set; }

        public long ProductTypeId { get; set; }

        public string Name { get; set; }

        public int SortOrder { get; set; }
    }
}
