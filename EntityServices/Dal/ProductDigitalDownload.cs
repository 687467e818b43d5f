namespace Telravex.Acs.Dal
{
    /// <summary>A file that a buyer of the product may download, so many times.</summary>
    public class ProductDigitalDownload
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public int MaxDownloads { get; set; }
    }
}
