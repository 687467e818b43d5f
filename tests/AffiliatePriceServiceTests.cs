/*
 * Exercises the affiliate price service against a database seeded per test with two currencies and
 * one affiliate. Prices are added for that affiliate by currency code, changed either by price id
 * or by affiliate and currency, and read back both ways. A second test checks that unknown
 * affiliates, currencies and prices raise an AffiliatePricesFault carrying the matching
 * FaultDetail. The helpers Add and ReadByCurrency fill in the affiliate id, so each call names
 * only the currency and price.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.AffiliatePrices;
    using Xunit;

    public class AffiliatePriceServiceTests : TestDatabase
    {
        private readonly AffiliatePriceService_Accessor prices = AffiliatePriceService_Accessor.AttachShadow(new AffiliatePriceService());
        private readonly long affiliateId;

        /// <summary>
        /// Seeds EUR and USD so the currency codes in requests resolve, and keeps the new
        /// affiliate's id for every request in the class.
        /// </summary>
        public AffiliatePriceServiceTests()
        {
            Insert(new Currency { Code = "EUR" });
            Insert(new Currency { Code = "USD" });
            affiliateId = Insert(new Affiliate { Name = "Blog", Code = "B1" }).Id;
        }

        [Fact]
        public void AddUpdateAndReadByIdAndByCurrency()
        {
            long id = Add("EUR", 5m).Id;
            Add("USD", 6m);

            // The two updates reach different rows: the EUR price by its id, and the USD price by
            // affiliate and currency code. Each read below therefore checks one update path.
            prices.UpdateAffiliatePrice(new UpdateAffiliatePriceRequest { Id = id, Price = 7.5m, IsPercentage = true });
            prices.UpdateByCurrency(new UpdateAffiliatePriceByCurrencyRequest { AffiliateId = affiliateId, CurrencyCode = "USD", Price = 8m });

            AffiliatePrice read = prices.ReadAffiliatePrice(new ReadAffiliatePriceRequest { Id = id }).AffiliatePrice;
            // Price and flag are compared together as one array, so a failure shows both values.
            Assert.Equal(new object[] { 7.5m, true }, new object[] { read.Price, read.IsPercentage });
            Assert.Equal(8m, ReadByCurrency("USD").Price);
        }

        [Fact]
        public void UnknownRowsGiveTheirFault()
        {
            // Affiliate 99 and currency XXX are not seeded. No price has been added in this test,
            // so the EUR lookup by currency finds no row even though the currency exists.
            AssertFault(AffiliatePricesFault.FaultDetail.AffiliateNotFound, () => prices.AddAffiliatePrice(new AddAffiliatePriceRequest { AffiliateId = 99, CurrencyCode = "EUR" }));
            AssertFault(AffiliatePricesFault.FaultDetail.CurrencyNotFound, () => Add("XXX", 1m));
            AssertFault(AffiliatePricesFault.FaultDetail.AffiliatePriceNotFound, () => ReadByCurrency("EUR"));
            AssertFault(AffiliatePricesFault.FaultDetail.AffiliatePriceNotFound, () => prices.ReadAffiliatePrice(new ReadAffiliatePriceRequest { Id = 99 }));
        }

        private static void AssertFault(AffiliatePricesFault.FaultDetail detail, System.Action call)
        {
            // Assert.Throws fails the test unless exactly this fault type is raised. The detail's
            // Error must then equal the expected code.
            Assert.Equal(detail, Assert.Throws<FaultException<AffiliatePricesFault>>(call).Detail.Error);
        }

        private AffiliatePrice Add(string code, decimal price)
        {
            return prices.AddAffiliatePrice(new AddAffiliatePriceRequest { AffiliateId = affiliateId, CurrencyCode = code, Price = price }).AffiliatePrice;
        }

        private AffiliatePrice ReadByCurrency(string code)
        {
            return prices.ReadByCurrency(new ReadAffiliatePriceByCurrencyRequest { AffiliateId = affiliateId, CurrencyCode = code }).AffiliatePrice;
        }
    }
}
