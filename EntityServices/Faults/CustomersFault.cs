namespace Telravex.Acs.Services.Messages.Customers
{
    /// <summary>What goes wrong in the Customers area.</summary>
    public class CustomersFault
    {
        public enum FaultDetail
        {
            CustomerNotFound,
            DuplicateEmail,
            DiscountNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
