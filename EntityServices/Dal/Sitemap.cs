namespace Telravex.Acs.Dal
{
    /// <summary>A page of the administration site, reached by the roles it is associated with.</summary>
    public class Sitemap
    {
        public long Id { get; set; }

        public long? ParentId { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public bool Active { get; set; }
    }
}
