/*
 * Declares the payment gateway operations as a contract: create, update, delete, a read and a read
 * by name.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.PaymentGateways;

    /// <summary>The operations of the PaymentGatewayService.</summary>
    public interface IPaymentGatewayService
    {
        CreatePaymentGatewayResponse CreatePaymentGateway(CreatePaymentGatewayRequest request);

        UpdatePaymentGatewayResponse UpdatePaymentGateway(UpdatePaymentGatewayRequest request);

        DeletePaymentGatewayResponse DeletePaymentGateway(DeletePaymentGatewayRequest request);

        GetPaymentGatewayResponse GetPaymentGateway(GetPaymentGatewayRequest request);

        /// <summary>
        /// The read by name has its own message pair rather than reusing the messages of
        /// GetPaymentGateway.
        /// </summary>
        GetPaymentGatewayByNameResponse GetPaymentGatewayByName(GetPaymentGatewayByNameRequest request);
    }
}
