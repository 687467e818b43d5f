/*
 * Exercises the shopping cart service against a fresh database per test. The constructor seeds a
 * shop, a customer, a euro currency, a quantity price tier and two priced variations. Each test
 * drives carts through the service accessor and checks totals, counts and faults. Small helpers
 * wrap the request objects so every cart is created and read in euros with the en-US locale, and
 * every add sends a single line. The widget is the only variation whose product is active and
 * translated, which is what separates the customer-facing reads from the admin checkout total.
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
    using Telravex.Acs.Services.Messages.ShoppingCarts;
    using Xunit;

    public class ShoppingCartServiceTests : TestDatabase
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// accessor-wrapped service and its own database file from TestDatabase.
        /// </summary>
        private readonly ShoppingCartService_Accessor service = ShoppingCartService_Accessor.AttachShadow(new ShoppingCartService());
        /// <summary>
        /// Set once by the constructor and read by the tests; widget and retired are variation ids,
        /// not product ids.
        /// </summary>
        private readonly long shopId, customerId, euro, widget, retired;

        public ShoppingCartServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
            customerId = Insert(new Customer()).Id;
            euro = Insert(new Currency { Code = "EUR" }).Id;
            // Ten percent off from five units turns the widget's price of 10 into a unit price of
            // 9 once its line reaches quantity 5 in the first test, while the two units in the
            // promotion test stay at 10.
            Insert(new PriceTier { ShopId = shopId, MinimumQuantity = 5, PercentOff = 10m });
            ProductVariation variation = Variation(true, 10m);
            widget = variation.Id;
            // The retired variation is itself active but its product is not, so it can still be
            // added to a cart yet is left out of the customer-facing reads.
            retired = Variation(false, 20m).Id;
            // Only the widget's product gets an en-US name, which the cart read returns as the
            // line name.
            Insert(new ProductTranslation { ProductId = variation.ProductId, LocaleId = Insert(new Locale { Code = "en-US" }).Id, Name = "Widget" });
        }

        [Fact]
        public void LinesAreAddedCountedPricedAndRefused()
        {
            long cartId = Cart(null);
            Add(cartId, widget, 2);
            // Adding the same variation again merges into its existing line: 2 plus 3 gives one
            // line of quantity 5, which is the tier's minimum.
            Assert.Equal(5, Add(cartId, widget, 3).Single(l => l.ProductVariationId == widget).Quantity);
            Add(cartId, retired, 1);

            // Both counts include the retired line, so they count stored lines, while the priced
            // reads below drop it.
            Assert.Equal(2, service.GetLineItems(new GetLineItemsRequest { ShoppingCartId = cartId }).LineItems.Count);
            Assert.Equal(2, service.GetLineItemCount(new GetLineItemCountRequest { ShoppingCartId = cartId }).Count);
            // Only the active widget line comes back: price 10 less 10 percent is 9, times 5 is
            // 45, and the cart total equals that line total.
            GetShoppingCartFromIdResponse cart = service.GetShoppingCartFromId(Read(cartId), shopId);
            Dto.ShoppingCarts.LineItem line = cart.LineItems.Single();
            Assert.Equal(("Widget", 9m, 45m, 45m), (line.Name, line.Price, line.LineTotal, cart.Total));
            Assert.Single(service.GetShoppingCartLineItems(Read(cartId), shopId));
            // The admin checkout subtotal keeps the retired line: 45 for the widget plus 20 for
            // one retired unit gives 65.
            Assert.Equal(65m, service.GetShoppingCartForAdminCheckout(Read(cartId), shopId).SubTotal);
            // A cart looked up under a different shop gets the same not-found fault as an unknown
            // id.
            Refused(ShoppingCartsFault.FaultDetail.ShoppingCartNotFound, () => service.GetShoppingCart(cartId, shopId + 1, "EUR", "en-US"));
            Refused(ShoppingCartsFault.FaultDetail.ShoppingCartNotFound, () => service.GetLineItems(new GetLineItemsRequest { ShoppingCartId = 99 }));
            Refused(ShoppingCartsFault.FaultDetail.ProductVariationNotFound, () => Add(cartId, 99, 1));
            // A zero quantity fails validation with a single error naming Quantity rather than a
            // cart fault.
            Assert.Contains("Quantity", Assert.Throws<FaultException<ValidationFault>>(() => Add(cartId, widget, 0)).Detail.Errors.Single());
        }

        [Fact]
        public void APromotionCodeTakesOffWhatItSaves()
        {
            // The promotion carries a fixed euro amount of 1 with an end date of
            // DateTime.MaxValue, and the next insert targets it at the widget variation alone.
            long promotionId = Insert(new Promotion
            {
                ShopId = shopId, Code = "SAVE", Active = true, EndDate = DateTime.MaxValue,
                Prices = { new PromotionPrice { CurrencyId = euro, Amount = 1m } },
            }).Id;
            Insert(new PromotionTarget { PromotionId = promotionId, TargetType = PromotionTargetType.ProductVariation, TargetId = widget });
            long cartId = Cart(customerId);
            // Two units stay below the tier minimum of 5, so the subtotal is the plain 2 times 10
            // = 20.
            Add(cartId, widget, 2);

            // The saving comes out as 1 per unit times 2 units = 2, the total is the subtotal less
            // that saving, 20 - 2 = 18, and the applied code is echoed back.
            GetShoppingCartFromIdResponse cart = service.GetShoppingCartFromIdWithPromocode(Read(cartId), shopId, new AppliedPromotion { Code = "SAVE" }, customerId);
            Assert.Equal((20m, 18m, 2m, "SAVE"), (cart.SubTotal, cart.Total, cart.AppliedPromotion.Saving, cart.AppliedPromotion.Code));
        }

        [Fact]
        public void CustomerCartsAffiliatesAndRecurringItems()
        {
            // The cart starts with no customer, so the customer lookup below has nothing to find
            // until SetCustomerOnShoppingCart links it.
            long cartId = Cart(null);
            Refused(ShoppingCartsFault.FaultDetail.ShoppingCartNotFound, () => service.GetShoppingCartIdFromCustomer(new GetShoppingCartIdFromCustomerRequest { ShopId = shopId, CustomerId = customerId }));
            service.SetCustomerOnShoppingCart(new SetCustomerOnShoppingCartRequest { ShoppingCartId = cartId, CustomerId = customerId });
            long affiliateId = Insert(new Affiliate()).Id;
            service.AssociateAffiliates(new AssociateAffiliatesRequest { ShoppingCartId = cartId, AffiliateId = affiliateId });

            // After linking, the customer lookup returns this cart with the affiliate recorded on
            // it.
            ShoppingCart cart = service.GetShoppingCartFromCustomer(new GetShoppingCartFromCustomerRequest { ShopId = shopId, CustomerId = customerId }).ShoppingCart;
            Assert.Equal((cartId, affiliateId), (cart.Id, cart.AffiliateId));
            Assert.Equal(cartId, service.GetShoppingCartIdFromCustomer(new GetShoppingCartIdFromCustomerRequest { ShopId = shopId, CustomerId = customerId }).ShoppingCartId);
            long lineId = Add(cartId, widget, 4).Single().Id;
            // The recurring item takes customer, variation and quantity from the line and its
            // cart, keeps the given profile and line ids, and starts inactive.
            RecurringItem item = service.CreateRecurringItem(new CreateRecurringItemRequest { LineItemId = lineId, RecurringProfileId = 3 }).RecurringItem;
            Assert.Equal((customerId, widget, 4, 3L, lineId, false), (item.CustomerId, item.ProductVariationId, item.Quantity, item.RecurringProfileId, item.LineItemId.Value, item.Active));
            Refused(ShoppingCartsFault.FaultDetail.LineItemNotFound, () => service.CreateRecurringItem(new CreateRecurringItemRequest { LineItemId = 99 }));
        }

        /// <summary>
        /// Asserts that the call throws a shopping cart fault whose detail carries the expected
        /// error code.
        /// </summary>
        private static void Refused(ShoppingCartsFault.FaultDetail detail, Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<ShoppingCartsFault>>(call).Detail.Error);
        }

        /// <summary>
        /// Activeness is set on the product while the variation is always active, and the price is
        /// stored in euros only.
        /// </summary>
        private ProductVariation Variation(bool active, decimal price)
        {
            ProductVariation variation = Insert(new ProductVariation { ProductId = Insert(new Product { ShopId = shopId, Active = active }).Id, Active = true });
            Insert(new ProductPrice { ProductVariationId = variation.Id, CurrencyId = euro, Price = price });
            return variation;
        }

        /// <summary>
        /// Creates a cart in this shop priced in EUR, with or without a customer, and returns its
        /// id.
        /// </summary>
        private long Cart(long? customer)
        {
            return service.CreateShoppingCart(new CreateShoppingCartRequest { ShopId = shopId, CustomerId = customer, CurrencyCode = "EUR" }).ShoppingCart.Id;
        }

        /// <summary>
        /// Sends one line per call, so each call adds or merges a single variation, and returns the
        /// lines the service reports for that request.
        /// </summary>
        private List<LineItem> Add(long cartId, long variationId, int quantity)
        {
            return service.AssociateLineItems(new AssociateLineItemsRequest { ShoppingCartId = cartId, Lines = new List<CartLine> { new CartLine { ProductVariationId = variationId, Quantity = quantity } } }).LineItems;
        }

        /// <summary>
        /// Every read uses EUR and en-US, matching the seeded currency and the only translation.
        /// </summary>
        private static GetShoppingCartFromIdRequest Read(long cartId)
        {
            return new GetShoppingCartFromIdRequest { ShoppingCartId = cartId, CurrencyCode = "EUR", LocaleCode = "en-US" };
        }
    }
}
