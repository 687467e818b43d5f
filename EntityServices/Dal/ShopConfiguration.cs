namespace Telravex.Acs.Dal
{
    /// <summary>A setting of a shop (mail server, addresses, ...): its key, value and type.</summary>
    public class ShopConfiguration
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }
    }
}
