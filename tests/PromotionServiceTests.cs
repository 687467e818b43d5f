/*
 * Tests the promotion service: creating, updating and reading promotions and their per-currency
 * prices, savings on an order, and the exit-promotion lookup. The constructor inserts a shop and
 * the EUR and USD currencies. Create makes a promotion running from today to tomorrow with one EUR
 * price. Line inserts a product and a variation and appends an order line to the shared lines
 * list. Savings sends that list with or without a promo code, so every line added earlier in a
 * test feeds every later Savings call in it.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Promotions;
    using Xunit;

    public class PromotionServiceTests : TestDatabase
    {
        private readonly PromotionService_Accessor service = PromotionService_Accessor.AttachShadow(new PromotionService());
        /// <summary>
        /// xUnit builds a new instance for each test, so this list starts empty in every test.
        /// </summary>
        private readonly List<PromotionOrderLine> lines = new List<PromotionOrderLine>();
        private readonly int shopId;

        public PromotionServiceTests()
        {
            shopId = (int)Insert(new Shop { Name = "Shop" }).Id;
            Insert(new Currency { Code = "EUR" });
            Insert(new Currency { Code = "USD" });
        }

        [Fact]
        public void PromotionsAndPricesAreCreatedUpdatedAndRead()
        {
            long id = Create("SPRING");
            service.UpdatePromotion(new UpdatePromotionRequest { Id = id, Name = "Summer", Code = "SUMMER" });
            // Only a USD amount is sent, and the EUR price of 2 from Create is still found next,
            // so this call adds prices without removing the ones it omits.
            service.UpdatePromotionPrices(new UpdatePromotionPricesRequest { PromotionId = id, Amounts = new Dictionary<string, decimal> { { "USD", 5m } } });
            long priceId = service.ReadPromotion(new ReadPromotionRequest { Id = id }).Promotion.Prices.Single(p => p.Amount == 2m).Id;
            service.UpdatePromotionPrice(new UpdatePromotionPriceRequest { Id = priceId, Amount = 4m });

            Assert.Equal(id, service.ReadPromotionByCode(new ReadPromotionByCodeRequest { ShopId = shopId, Code = "SUMMER" }).Promotion.Id);
            // The listed prices are the edited EUR price of 4 and the USD price of 5, sorted so
            // their stored order does not matter.
            Assert.Equal(new[] { 4m, 5m }, service.ReadPromotions(new ReadPromotionsRequest { ShopId = shopId }).Promotions.Single().Prices.Select(p => p.Amount).OrderBy(a => a));
            Assert.Contains("Name", Assert.Throws<FaultException<ValidationFault>>(() => service.CreatePromotion(new CreatePromotionRequest())).Detail.Errors.Single());
            // Reusing the code already taken by the updated promotion is a validation fault, not a
            // PromotionsFault.
            Assert.Contains("code already exists", Assert.Throws<FaultException<ValidationFault>>(() => Create("SUMMER")).Detail.Errors.Single());
            Assert.Equal(PromotionsFault.FaultDetail.PromotionNotFound, Assert.Throws<FaultException<PromotionsFault>>(() => service.ReadPromotion(new ReadPromotionRequest())).Detail.Error);
        }

        [Fact]
        public void SavingsOnTheLinesTheyApplyToWithAndWithoutACode()
        {
            // The order has a manufacturer 7 line of 2 × 10 = 20, an inDepartment line of 50 and a
            // byProduct line of 30, each of the last two at quantity 1. Only inDepartment's
            // product is placed in department 3.
            Line(7, 2, 10m);
            ProductVariation inDepartment = Line(null, 1, 50m), byProduct = Line(null, 1, 30m);
            Insert(new ProductDepartment { ProductId = inDepartment.ProductId, DepartmentId = 3 });
            // The code-free promotion is a 10 percent saving that reaches the manufacturer 7 line
            // and the department 3 line. The coded one is a fixed 3 that reaches byProduct by
            // product id and inDepartment by variation id.
            long tenth = Create(null, true, true, 10m);
            service.SetDepartmentsForPromotion(new SetDepartmentsForPromotionRequest { PromotionId = tenth, DepartmentIds = new List<long> { 3 } });
            service.SetManufacturersForPromotion(new SetManufacturersForPromotionRequest { PromotionId = tenth, ManufacturerIds = new List<long> { 7 } });
            long coded = Create("CODE", true, false, 3m);
            service.SetProductsForPromotion(new SetProductsForPromotionRequest { PromotionId = coded, ProductIds = new List<long> { byProduct.ProductId } });
            service.SetProductVariationsForPromotion(new SetProductVariationsForPromotionRequest { PromotionId = coded, ProductVariationIds = new List<long> { inDepartment.Id } });

            // 10 percent of 20 + 50 = 70 gives 7. In USD neither promotion has a price, so nothing
            // applies.
            Assert.Equal(7m, Savings("EUR", null).AppliedPromotions.Single().Saving);
            Assert.Empty(Savings("USD", null).AppliedPromotions);
            // With the code the total is 6, twice the fixed 3 for the two lines the coded
            // promotion reaches; the code-free 7 is not part of that total.
            Assert.Equal(6m, Savings("EUR", "CODE").TotalSaving);
            // With a code, a currency the coded promotion has no price in is a fault rather than
            // an empty result, and an unknown code gives PromotionCodeNotFound.
            Assert.Equal(PromotionsFault.FaultDetail.CurrencyNotValidForPromotion, Assert.Throws<FaultException<PromotionsFault>>(() => Savings("USD", "CODE")).Detail.Error);
            Assert.Equal(PromotionsFault.FaultDetail.PromotionCodeNotFound, Assert.Throws<FaultException<PromotionsFault>>(() => Savings("EUR", "NONE")).Detail.Error);
        }

        [Fact]
        public void ExitPromotionIsTheCodeWhileRunningAndOpenToTheCustomer()
        {
            string id = Create("BYE").ToString(), idle = Create("IDLE", false).ToString();
            // With no customers set, the running promotion is open to customer 8, and the call
            // returns the promotion's code.
            Assert.Equal("BYE", service.ReadExitPromotion(shopId, id, 8));
            service.SetCustomersForPromotion(new SetCustomersForPromotionRequest { PromotionId = long.Parse(id), CustomerIds = new List<long> { 7 } });

            // Once customer 7 is the only customer set, the static ReadPromotionEx returns the
            // code for 7 and customer 8 gets an empty string. The inactive IDLE promotion gives
            // nothing, even to customer 7.
            Assert.Equal("BYE", PromotionService_Accessor.ReadPromotionEx(shopId, id, 7));
            Assert.Empty(service.ReadExitPromotion(shopId, id, 8));
            Assert.Empty(service.ReadExitPromotion(shopId, idle, 7));
        }

        /// <summary>
        /// The dates span today, so the promotion is running when the tests read it. The EUR price
        /// is added in a second call after creation.
        /// </summary>
        private long Create(string code, bool active = true, bool isPercentage = false, decimal amount = 2m)
        {
            long id = service.CreatePromotion(new CreatePromotionRequest
            {
                ShopId = shopId, Name = "P", Code = code, Active = active, IsPercentage = isPercentage, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(1),
            }).Promotion.Id;
            service.CreatePromotionPrice(new CreatePromotionPriceRequest { PromotionId = id, CurrencyCode = "EUR", Amount = amount });
            return id;
        }

        private GetPromotionSavingsForOrderResponse Savings(string currencyCode, string code)
        {
            return code == null
                ? service.GetPromotionSavingsForOrder(new GetPromotionSavingsForOrderRequest { ShopId = shopId, CurrencyCode = currencyCode, Lines = lines })
                : service.GetPromotionSavingsForOrderWithPromoCode(new GetPromotionSavingsForOrderRequestWithPromoCode { ShopId = shopId, CurrencyCode = currencyCode, PromoCode = code, Lines = lines });
        }

        private ProductVariation Line(long? manufacturerId, int quantity, decimal unitPrice)
        {
            ProductVariation variation = Insert(new ProductVariation { ProductId = Insert(new Product { ShopId = shopId, ManufacturerId = manufacturerId }).Id });
            lines.Add(new PromotionOrderLine { ProductVariationId = variation.Id, Quantity = quantity, UnitPrice = unitPrice });
            return variation;
        }
    }
}
