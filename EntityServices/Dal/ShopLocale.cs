namespace Telravex.Acs.Dal
{
    /// <summary>A locale that a shop offers; the default one is the shop's locale.</summary>
    public class ShopLocale
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public bool Active { get; set; }

        public bool IsDefault { get; set; }
    }
}
