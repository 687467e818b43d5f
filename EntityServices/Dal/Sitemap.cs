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

    /// <summary>A role's access to a page of the administration site.</summary>
    public class SitemapRole
    {
        public long Id { get; set; }

        public long SitemapId { get; set; }

        public long RoleId { get; set; }
    }
}
