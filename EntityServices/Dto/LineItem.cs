namespace Telravex.Acs.Dto.ShoppingCarts
{
    /// <summary>A line of a shopping cart as the cart shows it: the variation, how many and at what price.</summary>
    public class LineItem
    {
        public long Id { get; set; }

        public long ProductVariationId { get; set; }

        public string Name { get; set; }

        public int Quantity { get; set; }

        /// <summary>The unit price, at the price tier of the quantity.</summary>
        public decimal Price { get; set; }

        public decimal LineTotal { get; set; }
    }
}
