/*
 * Tests the per-currency prices of one shipping method: adding, changing, listing and removing
 * them, and the faults for a duplicate currency or an unknown currency or method. The constructor
 * seeds EUR and USD. It builds the method with the static helpers of ShippingMethodServiceTests,
 * so both test classes share the same setup path.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;
    using Xunit;

    public class ShippingMethodPriceServiceTests : TestDatabase
    {
        private readonly ShippingMethodPriceService_Accessor prices = ShippingMethodPriceService_Accessor.AttachShadow(new ShippingMethodPriceService());
        private readonly long methodId;

        public ShippingMethodPriceServiceTests()
        {
            Insert(new Currency { Code = "EUR" });
            Insert(new Currency { Code = "USD" });
            methodId = ShippingMethodServiceTests.Create(ShippingMethodServiceTests.Carrier(Insert(new Shop { Name = "Shop" }).Id, "Post"), "Ground", 5, true).Id;
        }

        [Fact]
        public void PricesByCurrency()
        {
            // USD is added before EUR, yet the listing below expects EUR's price first.
            Add("USD", 6m);
            Add("EUR", 5m);

            // The update finds the row by method and currency code rather than by row Id.
            prices.UpdateByShippingMethodAndCurrency(new UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest { ShippingMethodId = methodId, CurrencyCode = "EUR", Price = 4.5m });
            Assert.Equal(4.5m, Read(methodId, "EUR").Price);
            Assert.Equal(new[] { 4.5m, 6m }, prices.ReadByShippingMethod(new GetShippingMethodPricesByShippingMethodRequest { ShippingMethodId = methodId }).ShippingMethodPrices.Select(p => p.Price));

            prices.Remove(new RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest { ShippingMethodId = methodId, CurrencyCode = "EUR" });
            // After removal, the EUR read fails with ShippingMethodPriceNotFound.
            AssertFault(ShippingMethodPriceFault.FaultDetail.ShippingMethodPriceNotFound, () => Read(methodId, "EUR"));
        }

        [Fact]
        public void RefusesADuplicateAndAnUnknownCurrencyOrMethod()
        {
            Add("EUR", 5m);

            // A second EUR price for the same method is a duplicate, "XXX" matches no seeded
            // currency, and method 99 doesn't exist.
            AssertFault(ShippingMethodPriceFault.FaultDetail.DuplicateShippingMethodPrice, () => Add("EUR", 6m));
            AssertFault(ShippingMethodPriceFault.FaultDetail.CurrencyNotFound, () => Add("XXX", 6m));
            AssertFault(ShippingMethodPriceFault.FaultDetail.ShippingMethodNotFound, () => Read(99, "EUR"));
        }

        private static void AssertFault(ShippingMethodPriceFault.FaultDetail detail, System.Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<ShippingMethodPriceFault>>(call).Detail.Error);
        }

        private void Add(string code, decimal price)
        {
            prices.Add(new AddShippingMethodPriceRequest { ShippingMethodId = methodId, CurrencyCode = code, Price = price });
        }

        /// <summary>
        /// Unlike Add, the method id is a parameter, so a test can read from a method that doesn't
        /// exist.
        /// </summary>
        private ShippingMethodPrice Read(long id, string code)
        {
            return prices.ReadByShippingMethodAndCurrency(new GetShippingMethodPriceByCurrencyRequest { ShippingMethodId = id, CurrencyCode = code }).ShippingMethodPrice;
        }
    }
}
