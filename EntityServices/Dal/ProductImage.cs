namespace Telravex.Acs.Dal
{
    /// <summary>An image of a product; one of a product's images is its main image.</summary>
    public class ProductImage
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Url { get; set; }

        public string AltText { get; set; }

        public int SortOrder { get; set; }

        public bool IsMain { get; set; }
    }
}
