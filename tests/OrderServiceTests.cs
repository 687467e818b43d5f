/*
 * Runs the order service against a seeded test database. The constructor seeds a shop with EUR.
 * Customer Ann gets a billing contact with her email and a NY shipping contact. It also adds a 10%
 * NY tax rate, a Post shipping method at 5 EUR and a widget variation priced at 10 EUR. An active
 * SAVE promotion takes 1 EUR off that variation. Cart fills a new cart with two widgets, and Place
 * turns a cart into an order using that promotion and one card payment of 24.8. The tests cover
 * order creation, reads and search, status and contact changes, mail, and payment processing.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using Billing;
    using netDumbster.smtp;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Orders;
    using Xunit;

    public class OrderServiceTests : TestDatabase
    {
        private readonly OrderService_Accessor orders = OrderService_Accessor.AttachShadow(new OrderService());
        private readonly long shopId, ann, billing, shipping, methodId, widget;

        public OrderServiceTests()
        {
            shopId = Insert(new Shop { Name = "North" }).Id;
            long euro = Insert(new Currency { Code = "EUR" }).Id;
            ann = Insert(new Customer { ShopId = shopId }).Id;
            billing = Insert(new Contact { CustomerId = ann, Email = "ann@n.test" }).Id;
            shipping = Insert(new Contact { CustomerId = ann, Name = "Ann", Region = "NY" }).Id;
            Insert(new TaxRate { ShopId = shopId, Region = "NY", Rate = 10m });
            methodId = Insert(new ShippingMethod { ShopId = shopId, Name = "Post" }).Id;
            Insert(new ShippingMethodPrice { ShippingMethodId = methodId, CurrencyCode = "EUR", Price = 5m });
            widget = Insert(new ProductVariation { ProductId = Insert(new Product { ShopId = shopId, Active = true }).Id, Sku = "W-1", Active = true }).Id;
            Insert(new ProductPrice { ProductVariationId = widget, CurrencyId = euro, Price = 10m });
            // An EndDate of DateTime.MaxValue keeps the promotion from ever expiring during the
            // tests.
            long promotionId = Insert(new Promotion { ShopId = shopId, Code = "SAVE", Active = true, EndDate = DateTime.MaxValue, Prices = { new PromotionPrice { CurrencyId = euro, Amount = 1m } } }).Id;
            Insert(new PromotionTarget { PromotionId = promotionId, TargetType = PromotionTargetType.ProductVariation, TargetId = widget });
        }

        [Fact]
        public void CreateOrderTurnsTheCartIntoAnOrder()
        {
            long cartId = Cart(ann);
            long lineId = Read(c => c.LineItems.Single().Id);
            // A profile with Duration 2 and modifier 3 is expected below to set the next date two
            // months after the order.
            Insert(new RecurringItem { LineItemId = lineId, RecurringProfileId = Insert(new RecurringProfile { ShopId = shopId, Duration = 2, DurationModifierId = 3 }).Id });
            Order order = Place(cartId).Order;

            // Two widgets at 10 give a subtotal of 20, and 1 off each gives savings of 2. Tax is
            // 10% of the discounted 18, which is 1.8. So the total is 20 - 2 + 5 + 1.8 = 24.8. The
            // email comes from the billing contact.
            Assert.Equal((20m, 2m, 5m, 1.8m, 24.8m, 1L, "ann@n.test", ann), (order.SubTotal, order.Savings, order.ShippingTotal, order.Tax, order.Total, order.OrderStatusId, order.Email, order.CustomerId.Value));
            // The request's payment is stored against the new order with its card number and
            // status 1.
            Assert.Equal(1L, Read(c => c.Payments.Single(p => p.OrderId == order.Id && p.CardNumber == "4111").PaymentStatusId));
            LineItem line = Assert.Single(orders.GetOrderLineItems(new GetOrderLineItemsRequest { OrderId = order.Id }).LineItems);
            // The line keeps its id and loses its cart link. So the cart's line moves to the order
            // rather than being copied, with the unit price 10 fixed on it.
            Assert.Equal((lineId, 10m, null, 1L), (line.Id, line.Price, line.ShoppingCartId, line.LineItemStatusId.Value));
            RecurringItem item = Read(c => c.RecurringItems.Single());
            // The recurring item is activated for the customer, who is also taken from the order's
            // shipping contact.
            Assert.Equal((true, ann, shipping, order.CreatedDate.AddMonths(2)), (item.Active, item.CustomerId, item.ShippingContactId.Value, item.NextDate));
            // The tax rate comes from the shipping contact's NY region, and the tax matches the
            // 1.8 stored on the order.
            GetTaxRateForOrderResponse tax = orders.GetTaxRateForOrder(new GetTaxRateForOrderRequest { OrderId = order.Id });
            Assert.Equal((10m, 1.8m), (tax.TaxRate, tax.Tax));
            // Placing the same cart again is refused as empty, because its only line moved to the
            // first order.
            Refused(OrdersFault.FaultDetail.ShoppingCartEmpty, () => Place(cartId));
        }

        [Fact]
        public void OrdersAreReadAndSearched()
        {
            long bob = Insert(new Customer { ShopId = shopId }).Id;
            Order first = Place(Cart(ann)).Order;
            Order second = Place(Cart(bob)).Order;
            // The second order gets status 4 and Bob's email, which lets the upper-case search
            // term "BOB" find it.
            orders.UpdateOrder(new UpdateOrderRequest { Id = second.Id, OrderStatusId = 4, Email = "bob@n.test" });

            Assert.Equal(new[] { first.Id }, orders.GetOrders(new GetOrdersRequest { ShopId = shopId, CustomerId = ann }).Orders.Select(o => o.Id));
            Assert.Equal(new[] { second.Id }, Search(new GetOrdersBySearchRequest { ShopId = shopId, SearchTerm = "BOB" }));
            // A search term holding the order id finds the order, further narrowed by status 1.
            Assert.Equal(new[] { first.Id }, Search(new GetOrdersBySearchRequest { ShopId = shopId, SearchTerm = first.Id.ToString(), OrderStatusId = 1 }));
            // A FromDate of tomorrow excludes every order placed today.
            Assert.Empty(Search(new GetOrdersBySearchRequest { ShopId = shopId, FromDate = DateTime.Today.AddDays(1) }));
            GetTodaysOrderStatsResponse stats = orders.GetTodaysOrderStats(new GetTodaysOrderStatsRequest { ShopId = shopId, CurrencyCode = "EUR" });
            // Both of today's orders total 24.8 each, which gives 49.6.
            Assert.Equal((2, 49.6m), (stats.OrderCount, stats.Total));

            GetOrderDetailsRequest details = new GetOrderDetailsRequest { ShopId = shopId, OrderId = first.Id, CustomerId = ann };
            Assert.Equal("Ann", orders.GetOrderDetails(details).ShippingContact.Name);
            details.CustomerId = bob;
            // A customer id that does not own the order hides it. The admin read on the next line
            // ignores the customer id.
            Refused(OrdersFault.FaultDetail.OrderNotFound, () => orders.GetOrderDetails(details));
            Assert.Equal("ann@n.test", orders.GetOrderDetailsAdmin(details).BillingContact.Email);
            // The email match ignores case, and a wrong email is reported as not found.
            Assert.Equal(first.Id, orders.GetOrderByIdAndEmail(new GetOrderByIdAndEmailRequest { OrderId = first.Id, Email = "ANN@n.test" }).Order.Id);
            Refused(OrdersFault.FaultDetail.OrderNotFound, () => orders.GetOrderByIdAndEmail(new GetOrderByIdAndEmailRequest { OrderId = first.Id, Email = "bob@n.test" }));
            Refused(OrdersFault.FaultDetail.OrderNotFound, () => orders.GetOrderLineItems(new GetOrderLineItemsRequest { OrderId = 99 }));
        }

        [Fact]
        public void StatusesLimitsAndContactsChange()
        {
            Order order = Place(Cart(ann)).Order;
            long lineId = Read(c => c.LineItems.Single().Id);
            long other = Insert(new Contact { CustomerId = ann, Email = "ann@home.test" }).Id;

            Assert.Equal(2L, orders.UpdateLineItemStatus(new UpdateLineItemStatusRequest { LineItemId = lineId, LineItemStatusId = 2 }).LineItem.LineItemStatusId);
            Assert.Equal(3, orders.UpdateDigitalDownloadAvialableLimit(new UpdateDigitalDownloadAvialableLimitRequest { LineItemId = lineId, DownloadsAvailable = 3 }).LineItem.DownloadsAvailable);
            Assert.Equal(other, orders.UpdateShippingContact(new UpdateShippingContactRequest { OrderId = order.Id, ContactId = other }).ShippingContact.Id);
            // The new shipping contact has no region, so no tax rate applies and the rate reads as
            // 0.
            Assert.Equal(0m, orders.GetTaxRateForOrder(new GetTaxRateForOrderRequest { OrderId = order.Id }).TaxRate);
            orders.UpdateBillingContact(new UpdateBillingContactRequest { OrderId = order.Id, ContactId = other });
            // Once the billing contact changes, the order is found by the new contact's email.
            Assert.Equal(order.Id, orders.GetOrderByIdAndEmail(new GetOrderByIdAndEmailRequest { OrderId = order.Id, Email = "ann@home.test" }).Order.Id);

            // The line exists but status 9 does not, so the status is named as the missing record.
            // A missing line is checked on the next line.
            Refused(OrdersFault.FaultDetail.LineItemStatusNotFound, () => orders.UpdateLineItemStatus(new UpdateLineItemStatusRequest { LineItemId = lineId, LineItemStatusId = 9 }));
            Refused(OrdersFault.FaultDetail.LineItemNotFound, () => orders.UpdateLineItemStatus(new UpdateLineItemStatusRequest { LineItemId = 99, LineItemStatusId = 2 }));
            Refused(OrdersFault.FaultDetail.OrderStatusNotFound, () => orders.UpdateOrder(new UpdateOrderRequest { Id = order.Id, OrderStatusId = 9, Email = "a@n.test" }));
        }

        [Fact]
        public void TheCustomerAndTheWarehouseAreMailed()
        {
            long orderId = Place(Cart(ann)).Order.Id;
            using (SimpleSmtpServer smtp = Smtp(shopId))
            {
                Assert.True(orders.SendOrderEmail(new SendOrderEmailRequest { OrderId = orderId }).Sent);
                Assert.True(orders.EmailWarehouseAboutOrder(new EmailWarehouseAboutOrderRequest { OrderId = orderId }).Sent);
                // The mails are sorted by recipient so the customer's comes first and the
                // warehouse's second.
                SmtpMessage[] mails = smtp.ReceivedEmail.OrderBy(m => m.ToAddresses.Single().Address).ToArray();
                Assert.Equal(new[] { "ann@n.test", "w@n.test" }, mails.Select(m => m.ToAddresses.Single().Address));
                // Body strips carriage returns, so the expected text uses bare line feeds.
                Assert.Contains("2 x W-1 at 10.00\nSub-total: 20.00", Body(mails[0]));
                Assert.Contains("Ship by Post to:\nAnn", Body(mails[1]));
            }
        }

        [Fact]
        public void ProcessOrderCompletesOrRejectsTheOrderAndMails()
        {
            // The gateway's URL appears in the decline message checked at the end of the test.
            Insert(new PaymentGateway { ShopId = shopId, Url = "https://pay.test" });
            long itemId = Insert(new GiftRegistryItem { RequestedQuantity = 3 }).Id;
            long rejected = Place(Cart(ann)).Order.Id;
            // This order's line is tied to a registry item that requests 3, so the purchase can be
            // counted against it.
            long approved = Place(Cart(ann, itemId)).Order.Id;
            using (SimpleSmtpServer smtp = Smtp(shopId))
            {
                orders.ProcessOrder(new ProcessOrderRequest { OrderId = rejected });
                // The approval switch is reset in a finally block, so later calls see declined
                // charges again even if processing throws.
                CardProcessor.ApproveCharges = true;
                try
                {
                    orders.ProcessOrder(new ProcessOrderRequest { OrderId = approved });
                }
                finally
                {
                    CardProcessor.ApproveCharges = false;
                }

                // Orders and payments are read by id: the rejected one gets status 3 and the
                // approved one status 2. The registry item's purchased count becomes the approved
                // line's quantity of 2.
                Assert.Equal(new[] { 3L, 2L, 3L, 2L, 2L }, Read(c => c.Orders.OrderBy(o => o.Id).Select(o => o.OrderStatusId).AsEnumerable().Concat(c.Payments.OrderBy(p => p.Id).Select(p => p.PaymentStatusId)).Append(c.GiftRegistryItems.Single().PurchasedQuantity).ToArray()));
                // The rejected order sends only a problem mail. The approved one sends an approval
                // to the customer and a ship notice to the warehouse.
                Assert.Equal(new[] { "Order " + approved + " to ship", "Problem with your order " + rejected, "Your order " + approved + " is approved" }, smtp.ReceivedEmail.Select(m => m.Subject).Order());
                Assert.Contains("was declined: Declined by https://pay.test", Body(smtp.ReceivedEmail.Single(m => m.Subject.StartsWith("Problem"))));
            }
        }

        private static T Read<T>(Func<AcsContext, T> read)
        {
            // Each read opens its own context, so it sees what the service saved instead of cached
            // entities.
            using (AcsContext context = new AcsContext())
            {
                return read(context);
            }
        }

        private static string Body(SmtpMessage mail)
        {
            return mail.MessageParts[0].BodyData.Replace("\r", string.Empty);
        }

        private static void Refused(OrdersFault.FaultDetail detail, Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<OrdersFault>>(call).Detail.Error);
        }

        private long Cart(long customerId, long? giftRegistryItemId = null)
        {
            // Every cart holds two widgets, which fixes the subtotal of 20 that the assertions
            // rely on.
            long cartId = Insert(new ShoppingCart { ShopId = shopId, CustomerId = customerId }).Id;
            Insert(new LineItem { ShoppingCartId = cartId, ProductVariationId = widget, Quantity = 2, GiftRegistryItemId = giftRegistryItemId });
            return cartId;
        }

        private CreateOrderResponse Place(long cartId)
        {
            return orders.CreateOrder(new CreateOrderRequest
            {
                ShopId = shopId, ShoppingCartId = cartId, CurrencyCode = "EUR", PromoCode = "SAVE", ShippingMethodId = methodId, BillingContactId = billing, ShippingContactId = shipping,
                Payments = new List<Payment> { new Payment { Amount = 24.8m, PaymentGatewayId = 1, CardNumber = "4111" } },
            });
        }

        private IEnumerable<long> Search(GetOrdersBySearchRequest request)
        {
            return orders.GetOrdersBySearch(request).Orders.Select(o => o.Id);
        }
    }
}
