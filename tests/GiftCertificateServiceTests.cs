/*
 * Checks that a shop sells at most one gift certificate per amount and currency. The test creates
 * a 25 EUR certificate, reads it back by amount and expects a second create to be refused with a
 * validation fault. After the delete, the same read fails with a not-found message. The
 * constructor seeds the shop and the EUR currency that both helpers rely on.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.GiftCertificates;
    using Xunit;

    public class GiftCertificateServiceTests : TestDatabase
    {
        private readonly GiftCertificateService_Accessor service = GiftCertificateService_Accessor.AttachShadow(new GiftCertificateService());
        private readonly long shopId;

        public GiftCertificateServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
            Insert(new Currency { Code = "EUR" });
        }

        [Fact]
        public void OnePerAmountAndCurrencyUntilDeleted()
        {
            long id = Create().GiftCertificate.Id;
            Assert.Equal(id, Get().GiftCertificate.Id);
            // The duplicate is refused with a single error, whose text is matched only in part.
            Assert.Contains("already sells", Assert.Throws<FaultException<ValidationFault>>(() => Create()).Detail.Errors.Single());

            service.DeleteGiftCertificate(new DeleteGiftCertificateRequest { Id = id });
            Assert.Equal("Gift certificate not found.", Assert.Throws<FaultException<ValidationFault>>(() => Get()).Detail.Errors.Single());
        }

        private CreateGiftCertificateResponse Create()
        {
            return service.CreateGiftCertificate(new CreateGiftCertificateRequest { ShopId = shopId, CurrencyCode = "EUR", Amount = 25m });
        }

        private GetGiftCertificateByAmountResponse Get()
        {
            // Decimal equality ignores scale, so 25.00m has to find the certificate stored as 25m.
            return service.GetGiftCertificateByAmount(new GetGiftCertificateByAmountRequest { ShopId = shopId, CurrencyCode = "EUR", Amount = 25.00m });
        }
    }
}
