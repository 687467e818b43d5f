namespace Telravex.Acs.Dal
{
    /// <summary>A named block of content that a shop shows in one pane of its pages.</summary>
    public class PageAnchor
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public string Pane { get; set; }

        public string Content { get; set; }

        public int SortOrder { get; set; }

        public bool Active { get; set; }
    }
}
