namespace Telravex.Acs.Dal
{
    /// <summary>A product's name and description in one locale.</summary>
    public class ProductTranslation
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public long LocaleId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
