namespace Telravex.Acs.Dal
{
    /// <summary>A shop: its name, its address and its default currency and locale.</summary>
    public class Shop
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public bool Active { get; set; }

        public long? CurrencyId { get; set; }

        public long? LocaleId { get; set; }
    }
}
