namespace Telravex.Acs.Services.Messages.Payments
{
    /// <summary>What goes wrong in the Payments area.</summary>
    public class PaymentsFault
    {
        public enum FaultDetail
        {
            PaymentNotFound,
            PaymentGatewayNotFound,
            GiftCardNotFound,
            PaymentDeclined
        }

        public FaultDetail Error { get; set; }
    }
}
