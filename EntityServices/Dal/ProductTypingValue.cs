namespace Telravex.Acs.Dal
{
    /// <summary>One product's value for one attribute of its product type.</summary>
    public class ProductTypingValue
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public long ProductTypeAttributeId { get; set; }

        public string Value { get; set; }
    }
}
