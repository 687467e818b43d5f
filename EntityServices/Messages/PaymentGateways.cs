namespace Telravex.Acs.Services.Messages.PaymentGateways
{
    public class CreatePaymentGatewayRequest
    {
    }

    public class CreatePaymentGatewayResponse
    {
    }

    public class DeletePaymentGatewayRequest
    {
    }

    public class DeletePaymentGatewayResponse
    {
    }

    public class GetPaymentGatewayByNameRequest
    {
    }

    public class GetPaymentGatewayByNameResponse
    {
    }

    public class GetPaymentGatewayRequest
    {
    }

    public class GetPaymentGatewayResponse
    {
    }

    public class UpdatePaymentGatewayRequest
    {
    }

    public class UpdatePaymentGatewayResponse
    {
    }
}
