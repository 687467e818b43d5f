namespace Telravex.Acs.Services.Messages.ShoppingCarts
{
    /// <summary>What goes wrong in the ShoppingCarts area.</summary>
    public class ShoppingCartsFault
    {
        public enum FaultDetail
        {
            ShoppingCartNotFound,
            LineItemNotFound,
            ProductVariationNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
