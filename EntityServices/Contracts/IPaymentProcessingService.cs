/*
 * Declares one operation that processes a payment, taking a ProcessPaymentRequest and returning a
 * ProcessPaymentResponse.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.PaymentProcessing;

    /// <summary>The operations of the PaymentProcessingService.</summary>
    public interface IPaymentProcessingService
    {
        ProcessPaymentResponse ProcessPayment(ProcessPaymentRequest request);
    }
}
