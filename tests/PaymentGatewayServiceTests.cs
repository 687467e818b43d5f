/*
 * Tests the payment gateway service against a test database. Each test gets a freshly inserted
 * shop, creates a gateway for it through the service, then drives update, lookup by name or id,
 * and delete. It checks the stored fields and the faults raised for gateways or shops that do not
 * exist.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.PaymentGateways;
    using Telravex.Acs.Services.Messages.Payments;
    using Xunit;

    public class PaymentGatewayServiceTests : TestDatabase
    {
        private readonly PaymentGatewayService_Accessor service = PaymentGatewayService_Accessor.AttachShadow(new PaymentGatewayService());
        private readonly long shopId;

        public PaymentGatewayServiceTests()
        {
            // xUnit builds a new instance of the class for every fact, so each test has its own
            // shop row; its id anchors both creation and lookups by name.
            shopId = Insert(new Shop { Name = "Shop" }).Id;
        }

        [Fact]
        public void CreateUpdateGetAndDelete()
        {
            long id = Create(shopId).PaymentGateway.Id;
            service.UpdatePaymentGateway(new UpdatePaymentGatewayRequest { Id = id, Name = "Cards", Url = "https://pay", MerchantLogin = "m", MerchantKey = "k", TestMode = true });

            PaymentGateway read = service.GetPaymentGatewayByName(new GetPaymentGatewayByNameRequest { ShopId = shopId, Name = "Cards" }).PaymentGateway;
            // Create stored Active as true, but the update request sets no Active and the read
            // expects false, so the update rewrites that field too.
            Assert.Equal(new object[] { id, shopId, "https://pay", "m", "k", true, false }, new object[] { read.Id, read.ShopId, read.Url, read.MerchantLogin, read.MerchantKey, read.TestMode, read.Active });

            service.DeletePaymentGateway(new DeletePaymentGatewayRequest { Id = id });
            // After the delete, lookup by id reports PaymentGatewayNotFound rather than returning
            // an empty gateway.
            AssertNotFound(() => service.GetPaymentGateway(new GetPaymentGatewayRequest { Id = id }));
        }

        [Fact]
        public void UnknownGatewayOrShop()
        {
            AssertNotFound(() => service.GetPaymentGatewayByName(new GetPaymentGatewayByNameRequest { ShopId = shopId, Name = "None" }));
            AssertNotFound(() => service.UpdatePaymentGateway(new UpdatePaymentGatewayRequest { Id = 9, Name = "N", Url = "u" }));
            // No shop row was inserted with the next id, so creation fails validation with exactly
            // one message instead of raising a payments fault.
            Assert.Equal("Shop not found.", Assert.Single(Assert.Throws<FaultException<ValidationFault>>(() => Create(shopId + 1)).Detail.Errors));
        }

        private static void AssertNotFound(System.Action call)
        {
            // The call passes only if it throws a payments fault whose detail is
            // PaymentGatewayNotFound.
            Assert.Equal(PaymentsFault.FaultDetail.PaymentGatewayNotFound, Assert.Throws<FaultException<PaymentsFault>>(call).Detail.Error);
        }

        private CreatePaymentGatewayResponse Create(long shop)
        {
            return service.CreatePaymentGateway(new CreatePaymentGatewayRequest { ShopId = shop, Name = "Gateway", Url = "https://gw", Active = true });
        }
    }
}
