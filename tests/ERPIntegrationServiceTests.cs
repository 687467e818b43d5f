/*
 * Runs the ERP integration service against a test database, end to end. The test seeds a shop, a
 * customer, a shipping method with a EUR price, an active variation priced at 10 EUR and a cart
 * holding three of it. It then creates a billing contact, a product and an order through the
 * service and checks the rows they leave. The contact is looked up by name after it is created, so
 * that its id can serve as both the billing and the shipping contact of the order.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.ERPIntegrations;
    using Xunit;

    public class ERPIntegrationServiceTests : TestDatabase
    {
        private readonly ERPIntegrationService_Accessor erp = ERPIntegrationService_Accessor.AttachShadow(new ERPIntegrationService());

        [Fact]
        public void TheERPCreatesItsRecords()
        {
            long shopId = Insert(new Shop { Name = "North" }).Id;
            long customerId = Insert(new Customer { ShopId = shopId }).Id;
            long methodId = Insert(new ShippingMethod { ShopId = shopId }).Id;
            Insert(new ShippingMethodPrice { ShippingMethodId = methodId, CurrencyCode = "EUR", Price = 5m });
            long variationId = Insert(new ProductVariation { ProductId = Insert(new Product { ShopId = shopId, Active = true }).Id, Active = true }).Id;
            Insert(new ProductPrice { ProductVariationId = variationId, CurrencyId = Insert(new Currency { Code = "EUR" }).Id, Price = 10m });
            long cartId = Insert(new ShoppingCart { ShopId = shopId, CustomerId = customerId }).Id;
            Insert(new LineItem { ShoppingCartId = cartId, ProductVariationId = variationId, Quantity = 3 });

            erp.CreateContact(new CreateContactRequest { CustomerId = customerId, Type = ContactType.Billing, Name = "Ann", Street = "Main", City = "Oslo", CountryCode = "NO" });
            // The locale is inserted inline only so that the product request has an id to name.
            erp.CreateProduct(new CreateProductRequest { ShopId = shopId, LocaleId = Insert(new Locale { Code = "en-US" }).Id, Name = "Widget" });
            using (AcsContext db = new AcsContext())
            {
                long contactId = db.Contacts.Single(c => c.Name == "Ann").Id;
                // Single fails unless exactly one translation exists, so this also proves
                // CreateProduct wrote just one, carrying the requested name.
                Assert.Equal("Widget", db.ProductTranslations.Single().Name);
                erp.CreateOrder(new CreateOrderRequest { ShopId = shopId, ShoppingCartId = cartId, CurrencyCode = "EUR", ShippingMethodId = methodId, BillingContactId = contactId, ShippingContactId = contactId, Payments = new List<Payment>() });
                // With no tax rate or promotion seeded, the total is 3 items at 10 plus the 5 EUR
                // shipping price, which gives 35.
                Assert.Equal((customerId, 35m), db.Orders.AsEnumerable().Select(o => (o.CustomerId.Value, o.Total)).Single());
            }
        }
    }
}
