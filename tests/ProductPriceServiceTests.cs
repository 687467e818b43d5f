/*
 * Tests product prices. Each price ties one product variation to one currency. The constructor
 * inserts a shop, a EUR currency and a product, and creates one variation through the variation
 * service; every price in the tests hangs off that variation. Prices are read and changed either
 * by price id or by variation plus currency code. Tiered prices apply the shop's price tiers to
 * the variation's price. Missing rows and duplicates surface as ProductPricesFault details, while
 * a missing currency code is a validation fault.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.PriceTier;
    using Telravex.Acs.Services.Messages.ProductPrices;
    using Telravex.Acs.Services.Messages.ProductVariations;
    using Xunit;

    public class ProductPriceServiceTests : TestDatabase
    {
        private readonly ProductPriceService_Accessor prices = ProductPriceService_Accessor.AttachShadow(new ProductPriceService());

        private readonly Shop shop;

        private readonly Currency euro;

        private readonly long variationId;

        public ProductPriceServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Active = true });
            euro = Insert(new Currency { Code = "EUR", Name = "Euro", Symbol = "E", Active = true });
            Product product = Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" });
            // The variation is created through its own service, and its id is kept for every
            // request in this class.
            variationId = ProductVariationService_Accessor.AttachShadow(new ProductVariationService())
                .CreateProductVariation(new CreateProductVariationRequest { ProductId = product.Id, Sku = "M1", Active = true })
                .ProductVariation.Id;
        }

        [Fact]
        public void AddAndReadAPrice()
        {
            ProductPrice added = Add(euro.Id, 10m);

            ProductPrice read = prices.ReadProductPrice(new ReadProductPriceRequest { Id = added.Id }).ProductPrice;
            Assert.Equal(variationId, read.ProductVariationId);
            Assert.Equal(euro.Id, read.CurrencyId);
            Assert.Equal(10m, read.Price);
        }

        [Fact]
        public void UpdateProductPriceChangesThePrice()
        {
            long id = Add(euro.Id, 10m).Id;

            prices.UpdateProductPrice(new UpdateProductPriceRequest { Id = id, Price = 12.5m });

            Assert.Equal(12.5m, prices.ReadProductPrice(new ReadProductPriceRequest { Id = id }).ProductPrice.Price);
        }

        [Fact]
        public void UpdateAndReadByCurrencyGoThroughTheVariationAndCurrencyCode()
        {
            Currency dollar = Insert(new Currency { Code = "USD", Name = "Dollar", Symbol = "$", Active = true });
            Add(euro.Id, 10m);
            Add(dollar.Id, 11m);

            // Only the USD row changes; the EUR price of the same variation stays at 10, so the
            // update matches on variation and currency code together.
            prices.UpdateByCurrency(new UpdateProductPriceByCurrencyRequest { ProductVariationId = variationId, CurrencyCode = "USD", Price = 13m });

            Assert.Equal(13m, ReadByCurrency("USD").Price);
            Assert.Equal(10m, ReadByCurrency("EUR").Price);
        }

        [Fact]
        public void GetTieredProductPricesTakesEachTiersPercentageOff()
        {
            PriceTierService_Accessor tiers = PriceTierService_Accessor.AttachShadow(new PriceTierService());
            // Tiers are created with quantity 10 first and 5 second; the answer still lists them
            // by quantity.
            tiers.CreatePriceTier(new CreatePriceTierRequest { ShopId = shop.Id, MinimumQuantity = 10, PercentOff = 15m });
            tiers.CreatePriceTier(new CreatePriceTierRequest { ShopId = shop.Id, MinimumQuantity = 5, PercentOff = 10m });
            Add(euro.Id, 9.99m);

            GetTieredProductPricesResponse response = prices.GetTieredProductPrices(
                new GetTieredProductPricesRequest { ProductVariationId = variationId, CurrencyCode = "EUR" });

            Assert.Equal(new[] { 5, 10 }, response.TieredPrices.Select(t => t.MinimumQuantity));
            // Worked numbers: 9.99 less 10% is 8.991, which becomes 8.99, and 9.99 less 15% is
            // 8.4915, which becomes 8.49, so each tier price is rounded to two places.
            Assert.Equal(new[] { 8.99m, 8.49m }, response.TieredPrices.Select(t => t.Price));
        }

        [Fact]
        public void AnUnknownVariationGivesVariationNotFound()
        {
            // Both adding and reading by currency check the variation, and give the same fault for
            // an unknown one.
            AssertFault(ProductPricesFault.FaultDetail.ProductVariationNotFound,
                () => prices.AddProductPrice(new AddProductPriceRequest { ProductVariationId = 99, CurrencyId = euro.Id, Price = 1m }));
            AssertFault(ProductPricesFault.FaultDetail.ProductVariationNotFound,
                () => prices.ReadByCurrency(new ReadProductPriceByCurrencyRequest { ProductVariationId = 99, CurrencyCode = "EUR" }));
        }

        [Fact]
        public void AMissingCurrencyOrPriceGivesItsFault()
        {
            // Currency id 99 and code XXX do not exist, so both fail on the currency before any
            // price is looked up.
            AssertFault(ProductPricesFault.FaultDetail.CurrencyNotFound, () => Add(99, 1m));
            AssertFault(ProductPricesFault.FaultDetail.CurrencyNotFound, () => ReadByCurrency("XXX"));
            // EUR exists but no price was added for it, which separates ProductPriceNotFound from
            // CurrencyNotFound.
            AssertFault(ProductPricesFault.FaultDetail.ProductPriceNotFound, () => ReadByCurrency("EUR"));
            AssertFault(ProductPricesFault.FaultDetail.ProductPriceNotFound, () => prices.ReadProductPrice(new ReadProductPriceRequest { Id = 99 }));
        }

        [Fact]
        public void ASecondPriceInTheSameCurrencyIsADuplicate()
        {
            Add(euro.Id, 10m);

            // A second EUR price for the same variation is refused, even with a different amount.
            AssertFault(ProductPricesFault.FaultDetail.DuplicateProductPrice, () => Add(euro.Id, 11m));
        }

        [Fact]
        public void AnEmptyCurrencyCodeIsAValidationFault()
        {
            // A null code fails validation naming CurrencyCode, instead of being treated as an
            // unknown currency.
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(() => ReadByCurrency(null));
            Assert.Contains("CurrencyCode", Assert.Single(fault.Detail.Errors));
        }

        private static void AssertFault(ProductPricesFault.FaultDetail detail, System.Action call)
        {
            // Passes only if the call throws a ProductPricesFault with the given detail.
            Assert.Equal(detail, Assert.Throws<FaultException<ProductPricesFault>>(call).Detail.Error);
        }

        private ProductPrice Add(long currencyId, decimal price)
        {
            // Every price added here belongs to the constructor's variation; only the currency and
            // amount vary.
            return prices.AddProductPrice(new AddProductPriceRequest { ProductVariationId = variationId, CurrencyId = currencyId, Price = price }).ProductPrice;
        }

        private ProductPrice ReadByCurrency(string code)
        {
            return prices.ReadByCurrency(new ReadProductPriceByCurrencyRequest { ProductVariationId = variationId, CurrencyCode = code }).ProductPrice;
        }
    }
}
