namespace Telravex.Acs.Dal
{
    /// <summary>The stock on hand of one product variation.</summary>
    public class Inventory
    {
        public long Id { get; set; }

        public long ProductVariationId { get; set; }

        public int QuantityOnHand { get; set; }
    }
}
