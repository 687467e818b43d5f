namespace Telravex.Acs.Dal
{
    /// <summary>An image by its address, with the text shown in its place.</summary>
    public class Image
    {
        public long Id { get; set; }

        public string Url { get; set; }

        public string AlternateText { get; set; }
    }
}
