/*
 * Exercises the discount service for one seeded shop and the EUR currency. One test covers
 * department discounts and per-variation discount prices; the other takes a purchase discount
 * through its full cycle. Discount prices and purchase discounts name their currency by code, so
 * the EUR row is seeded in the constructor. Refusals arrive as a ValidationFault with a single
 * message.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Discounts;
    using Xunit;

    public class DiscountServiceTests : TestDatabase
    {
        private readonly DiscountService_Accessor service = DiscountService_Accessor.AttachShadow(new DiscountService());
        private readonly long shopId;

        public DiscountServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
            Insert(new Currency { Code = "EUR" });
        }

        [Fact]
        public void DepartmentDiscountsAndDiscountPrices()
        {
            // Two discounts are attached to departments 4 and 5, which are plain numbers with no
            // department rows. The read by 4 must return only Winter.
            Insert(new Discount { DepartmentId = 4, Name = "Winter" });
            Insert(new Discount { DepartmentId = 5 });
            Assert.Equal("Winter", service.GetDiscountByDepartmentId(new GetDiscountByDepartmentIdRequest { DepartmentId = 4 }).Discounts.Single().Name);

            // A product variation is inserted under a new product in the shop so the discount
            // price has a variation to belong to.
            long variationId = Insert(new ProductVariation { ProductId = Insert(new Product { ShopId = shopId }).Id }).Id;
            long id = service.CreateDiscountPrice(new CreateDiscountPriceRequest { ProductVariationId = variationId, CurrencyCode = "EUR", Price = 8m }).DiscountPrice.Id;
            // The update sends only Id and Price, and the single price read back is 7.
            service.UpdateDiscountPrice(new UpdateDiscountPriceRequest { Id = id, Price = 7m });
            Assert.Equal(7m, service.GetDiscountPrices(new GetDiscountPricesRequest { ProductVariationId = variationId }).DiscountPrices.Single().Price);
        }

        [Fact]
        public void PurchaseDiscountsCreatedUpdatedReadDeleted()
        {
            long id = service.CreatePurchaseDiscount(new CreatePurchaseDiscountRequest { ShopId = shopId, CurrencyCode = "EUR", Amount = 5m }).PurchaseDiscount.Id;
            // MinimumAmount and IsPercentage are set here although the create set neither.
            service.UpdatePurchaseDiscount(new UpdatePurchaseDiscountRequest { Id = id, MinimumAmount = 200m, IsPercentage = true });
            Assert.Equal(200m, service.GetPurchaseDiscountById(new GetPurchaseDiscountByIdRequest { Id = id }).PurchaseDiscount.MinimumAmount);
            Assert.True(service.ReadAllPurchaseDiscounts(new ReadAllPurchaseDiscountsRequest { ShopId = shopId }).PurchaseDiscounts.Single().IsPercentage);

            service.DeletePurchaseDiscount(new DeletePurchaseDiscountRequest { Id = id });
            Assert.Equal("Purchase discount not found.", Assert.Throws<FaultException<ValidationFault>>(() => service.GetPurchaseDiscountById(new GetPurchaseDiscountByIdRequest { Id = id })).Detail.Errors.Single());
            // XYZ is not a seeded currency code.
            Assert.Equal("Currency not found.", Assert.Throws<FaultException<ValidationFault>>(
                () => service.CreatePurchaseDiscount(new CreatePurchaseDiscountRequest { ShopId = shopId, CurrencyCode = "XYZ" })).Detail.Errors.Single());
        }
    }
}
