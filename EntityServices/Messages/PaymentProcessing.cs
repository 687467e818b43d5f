namespace Telravex.Acs.Services.Messages.PaymentProcessing
{
    /// <summary>Sends a stored payment to its payment gateway, or takes it from its gift card.</summary>
    public class ProcessPaymentRequest
    {
        public long PaymentId { get; set; }
    }

    /// <summary>Whether the payment was approved, its transaction id and why it was declined.</summary>
    public class ProcessPaymentResponse
    {
        public bool Approved { get; set; }

        public string TransactionId { get; set; }

        public string Message { get; set; }
    }
}
