namespace Telravex.Acs.Services.Messages.PaymentGateways
{
    using Telravex.Acs.Dal;

    public class CreatePaymentGatewayRequest
    {
        public string Name { get; set; }

        public string Url { get; set; }

        public string MerchantLogin { get; set; }

        public bool Active { get; set; }
    }

    public class CreatePaymentGatewayResponse
    {
        public PaymentGateway PaymentGateway { get; set; }
    }

    public class DeletePaymentGatewayRequest
    {
        public long Id { get; set; }
    }

    public class DeletePaymentGatewayResponse
    {
        public bool Deleted { get; set; }
    }

    public class GetPaymentGatewayByNameRequest
    {
        public string Name { get; set; }
    }

    public class GetPaymentGatewayByNameResponse
    {
        public PaymentGateway PaymentGateway { get; set; }
    }

    public class GetPaymentGatewayRequest
    {
        public long Id { get; set; }
    }

    public class GetPaymentGatewayResponse
    {
        public PaymentGateway PaymentGateway { get; set; }
    }

    public class UpdatePaymentGatewayRequest
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public string MerchantLogin { get; set; }

        public bool Active { get; set; }
    }

    public class UpdatePaymentGatewayResponse
    {
        public PaymentGateway PaymentGateway { get; set; }
    }
}
