namespace Telravex.Acs.Services.Messages.PaymentProcessing
{
    /// <summary>Sends a stored payment to a payment gateway.</summary>
    public class ProcessPaymentRequest
    {
        public long PaymentId { get; set; }

        public long PaymentGatewayId { get; set; }
    }

    /// <summary>Whether the gateway approved the payment, its transaction id and its message.</summary>
    public class ProcessPaymentResponse
    {
        public bool Approved { get; set; }

        public string TransactionId { get; set; }

        public string Message { get; set; }
    }
}
