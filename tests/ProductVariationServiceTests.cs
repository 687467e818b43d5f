/*
 * Tests the product variation service: create, read, update and delete, plus the three list
 * queries by product, shop and type name. All of it runs against a shop inserted by the
 * constructor. Products, types and prices are inserted directly or made through other services to
 * set up each case. Variations are made through the Create helper, which fixes weight and Active
 * so that reads can be compared against them. Service failures are checked with AssertFault for
 * ProductVariationsFault detail codes, and with ValidationFault for a missing Sku.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.ProductPrices;
    using Telravex.Acs.Services.Messages.ProductVariations;
    using Xunit;

    public class ProductVariationServiceTests : TestDatabase
    {
        private readonly ProductVariationService_Accessor variations = ProductVariationService_Accessor.AttachShadow(new ProductVariationService());

        private readonly Shop shop;

        public ProductVariationServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Active = true });
        }

        [Fact]
        public void CreateStoresTheVariationWithItsOptions()
        {
            // The product row is inserted directly rather than through the product service, with
            // only ShopId and ModelNumber set.
            Product product = Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" });
            long id = Create(product.Id, "M1-RED-M", new Dictionary<string, string> { { "Colour", "Red" }, { "Size", "M" } }).Id;

            ProductVariation read = variations.GetProductVariation(new GetProductVariationRequest { Id = id }).ProductVariation;
            Assert.Equal(product.Id, read.ProductId);
            Assert.Equal("M1-RED-M", read.Sku);
            Assert.Equal(1.5m, read.Weight);
            Assert.True(read.Active);
            // Options are compared as sorted Name=Value strings, so the assertion does not depend
            // on the order the service returns them in.
            Assert.Equal(new[] { "Colour=Red", "Size=M" }, read.Options.Select(o => o.Name + "=" + o.Value).OrderBy(o => o));
        }

        [Fact]
        public void UpdateChangesTheVariationAndReplacesItsOptions()
        {
            Product product = Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" });
            long id = Create(product.Id, "M1-RED", new Dictionary<string, string> { { "Colour", "Red" } }).Id;

            // The update sends a single Colour option, and the old Red option must not survive, so
            // options are replaced rather than merged. Both the update response and a fresh read
            // are checked.
            ProductVariation updated = variations.UpdateProductVariation(new UpdateProductVariationRequest
            {
                Id = id,
                Sku = "M1-BLUE",
                Weight = 2m,
                Active = false,
                Options = new Dictionary<string, string> { { "Colour", "Blue" } }
            }).ProductVariation;
            Assert.Equal("Blue", Assert.Single(updated.Options).Value);

            ProductVariation read = variations.GetProductVariation(new GetProductVariationRequest { Id = id }).ProductVariation;
            Assert.Equal("M1-BLUE", read.Sku);
            Assert.Equal(2m, read.Weight);
            Assert.False(read.Active);
            Assert.Equal("Blue", Assert.Single(read.Options).Value);
        }

        [Fact]
        public void DeleteRemovesTheVariationWithItsPrices()
        {
            Product product = Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" });
            Currency euro = Insert(new Currency { Code = "EUR", Name = "Euro", Active = true });
            long id = Create(product.Id, "M1", new Dictionary<string, string> { { "Size", "S" } }).Id;
            ProductPriceService_Accessor prices = ProductPriceService_Accessor.AttachShadow(new ProductPriceService());
            // A price is attached to the variation through the price service, so the delete has a
            // dependent row to deal with.
            long priceId = prices.AddProductPrice(new AddProductPriceRequest { ProductVariationId = id, CurrencyId = euro.Id, Price = 1m }).ProductPrice.Id;

            variations.DeleteProductVariation(new DeleteProductVariationRequest { Id = id });

            AssertFault(ProductVariationsFault.FaultDetail.ProductVariationNotFound, () => variations.GetProductVariation(new GetProductVariationRequest { Id = id }));
            // After the delete, reading the price by its own id faults, so prices are removed
            // together with their variation.
            Assert.Throws<FaultException<ProductPricesFault>>(() => prices.ReadProductPrice(new ReadProductPriceRequest { Id = priceId }));
        }

        [Fact]
        public void GetProductVariationNewListsTheVariationsOfAProduct()
        {
            Product product = Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" });
            Product other = Insert(new Product { ShopId = shop.Id, ModelNumber = "M2" });
            Create(product.Id, "M1-S", null);
            Create(product.Id, "M1-L", null);
            Create(other.Id, "M2", null);

            // Only the two variations of the first product come back, in the order they were
            // created. The variation of the other product in the same shop is excluded.
            List<ProductVariation> found = variations.GetProductVariationNew(new NewGetProductVariationsRequest { ProductId = product.Id }).ProductVariations;

            Assert.Equal(new[] { "M1-S", "M1-L" }, found.Select(v => v.Sku));
        }

        [Fact]
        public void GetProductVariationsListsTheVariationsOfAShop()
        {
            Shop otherShop = Insert(new Shop { Name = "Other", Active = true });
            Create(Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" }).Id, "M1", null);
            Create(Insert(new Product { ShopId = otherShop.Id, ModelNumber = "M2" }).Id, "M2", null);

            // Variations are filtered by the shop of their product, so the one under the other
            // shop's product is left out.
            List<ProductVariation> found = variations.GetProductVariations(new GetProductVariationsRequest { ShopId = shop.Id }).ProductVariations;

            Assert.Equal("M1", Assert.Single(found).Sku);
        }

        [Fact]
        public void GetProductVariationByTypeNameFindsTheVariationsOfProductsOfThatType()
        {
            ProductType shirts = Insert(new ProductType { ShopId = shop.Id, Name = "Shirt" });
            ProductType mugs = Insert(new ProductType { ShopId = shop.Id, Name = "Mug" });
            Create(Insert(new Product { ShopId = shop.Id, ProductTypeId = shirts.Id, ModelNumber = "S1" }).Id, "S1", null);
            Create(Insert(new Product { ShopId = shop.Id, ProductTypeId = mugs.Id, ModelNumber = "G1" }).Id, "G1", null);
            // The third product has no product type, so it must not match any type name. The Mug
            // product is in the same shop but has a different type.
            Create(Insert(new Product { ShopId = shop.Id, ModelNumber = "N1" }).Id, "N1", null);

            List<ProductVariation> found = variations.GetProductVariationByTypeName(
                new GetProductVariationByTypeNameRequest { ShopId = shop.Id, TypeName = "Shirt" }).ProductVariations;

            Assert.Equal("S1", Assert.Single(found).Sku);
        }

        [Fact]
        public void AnUnknownVariationOrProductGivesItsFault()
        {
            // No variation in the test data has id 99, so the update faults even though only Sku
            // is set.
            AssertFault(ProductVariationsFault.FaultDetail.ProductVariationNotFound,
                () => variations.UpdateProductVariation(new UpdateProductVariationRequest { Id = 99, Sku = "X" }));
            // Creating a variation for a missing product, or listing the variations of one,
            // reports ProductNotFound rather than ProductVariationNotFound.
            AssertFault(ProductVariationsFault.FaultDetail.ProductNotFound, () => Create(99, "X", null));
            AssertFault(ProductVariationsFault.FaultDetail.ProductNotFound,
                () => variations.GetProductVariationNew(new NewGetProductVariationsRequest { ProductId = 99 }));
        }

        [Fact]
        public void ASkuTakenInTheShopIsADuplicate()
        {
            Product product = Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" });
            Create(product.Id, "M1", null);

            // The second Create reuses SKU M1 in the same shop and is refused as DuplicateSku.
            AssertFault(ProductVariationsFault.FaultDetail.DuplicateSku, () => Create(product.Id, "M1", null));
        }

        [Fact]
        public void AnEmptySkuIsAValidationFault()
        {
            Product product = Insert(new Product { ShopId = shop.Id, ModelNumber = "M1" });

            // A null Sku gives a validation fault with exactly one error, which names Sku; the
            // null options are not reported.
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(() => Create(product.Id, null, null));
            Assert.Contains("Sku", Assert.Single(fault.Detail.Errors));
        }

        private static void AssertFault(ProductVariationsFault.FaultDetail detail, System.Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<ProductVariationsFault>>(call).Detail.Error);
        }

        /// <summary>
        /// Weight 1.5 and Active true are fixed here, and the first test relies on them when
        /// reading back. Options may be null, as several tests pass.
        /// </summary>
        private ProductVariation Create(long productId, string sku, Dictionary<string, string> options)
        {
            return variations.CreateProductVariation(new CreateProductVariationRequest
            {
                ProductId = productId,
                Sku = sku,
                Weight = 1.5m,
                Active = true,
                Options = options
            }).ProductVariation;
        }
    }
}
