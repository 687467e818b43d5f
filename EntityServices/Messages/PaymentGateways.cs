/*
 * Request and response shapes for a shop's payment gateways: create, read by Id or by name within
 * a shop, update and delete. Each non-delete response wraps the data-access PaymentGateway.
 */
namespace Telravex.Acs.Services.Messages.PaymentGateways
{
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreatePaymentGatewayRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Name and Url are [Required]; the attribute does not check that Url is a well-formed
        /// address.
        /// </summary>
        [Required]
        public string Url { get; set; }

        /// <summary>
        /// MerchantLogin and MerchantKey carry no attributes, so either may be null.
        /// </summary>
        public string MerchantLogin { get; set; }

        public string MerchantKey { get; set; }

        public bool TestMode { get; set; }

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
    }

    public class GetPaymentGatewayByNameRequest
    {
        public long ShopId { get; set; }

        [Required]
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

    /// <summary>
    /// Carries every field of the create request except ShopId, with Id naming the gateway.
    /// </summary>
    public class UpdatePaymentGatewayRequest
    {
        public long Id { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string Url { get; set; }

        public string MerchantLogin { get; set; }

        public string MerchantKey { get; set; }

        public bool TestMode { get; set; }

        public bool Active { get; set; }
    }

    public class UpdatePaymentGatewayResponse
    {
        public PaymentGateway PaymentGateway { get; set; }
    }
}
