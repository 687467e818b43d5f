/*
 * Names each way an Orders request can fail, carried back as a single fault value.
 */
namespace Telravex.Acs.Services.Messages.Orders
{
    /// <summary>What goes wrong in the Orders area.</summary>
    public class OrdersFault
    {
        public enum FaultDetail
        {
            OrderNotFound,
            LineItemNotFound,
            OrderStatusNotFound,
            LineItemStatusNotFound,
            ShoppingCartEmpty
        }

        /// <summary>
        /// Unset, this reads as OrderNotFound, the member valued zero.
        /// </summary>
        public FaultDetail Error { get; set; }
    }
}
