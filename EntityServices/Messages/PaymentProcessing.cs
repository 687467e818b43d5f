namespace Telravex.Acs.Services.Messages.PaymentProcessing
{
    public class ProcessPaymentRequest
    {
    }

    public class ProcessPaymentResponse
    {
    }
}
