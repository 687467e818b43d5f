namespace Telravex.Acs.Dal
{
    /// <summary>A named wish list of a customer.</summary>
    public class WishList
    {
        public long Id { get; set; }

        public long CustomerId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A product variation on a wish list, and how many.</summary>
    public class WishListItem
    {
        public long Id { get; set; }

        public long WishListId { get; set; }

        public long ProductVariationId { get; set; }

        public int Quantity { get; set; }
    }
}
