/*
 * Exercises the recurring-order service against a seeded database. The constructor builds one
 * customer and a cart holding two units of a priced product set to recur. It then places the first
 * order through the order service, and the tests treat that order as the parent of every later
 * recurring order. The tests read, change and cancel that recurring item and set its payment
 * profile. They also run the processing call on chosen dates to see which orders get placed and
 * how the item's schedule and remaining count move. xUnit makes a new class instance per test, so
 * each test gets its own fixture rows.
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
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Orders;
    using Telravex.Acs.Services.Messages.RecurringOrders;
    using Telravex.Acs.Services.Messages.RecurringProfiles;
    using Xunit;

    public class RecurringOrderServiceTests : TestDatabase
    {
        private readonly RecurringOrderService_Accessor service = RecurringOrderService_Accessor.AttachShadow(new RecurringOrderService());
        /// <summary>
        /// Ids from the constructor's seed rows, shared by the tests; ann is the customer who owns
        /// the recurring item.
        /// </summary>
        private readonly long shopId, ann, itemId;
        /// <summary>
        /// Parent order; its CreatedDate anchors the item's schedule in every assertion below.
        /// </summary>
        private readonly Order first;

        public RecurringOrderServiceTests()
        {
            // Seeds the rows CreateOrder needs: a 5 EUR shipping price, a 10 EUR product price and
            // a cart line of quantity 2, so the order total is 2 × 10 + 5 = 25, matching the
            // payment below and the totals asserted for recurring orders.
            shopId = Insert(new Shop { Name = "North" }).Id;
            long euro = Insert(new Currency { Code = "EUR" }).Id;
            ann = Insert(new Customer { ShopId = shopId }).Id;
            long contact = Insert(new Contact { CustomerId = ann, Email = "ann@n.test" }).Id;
            long methodId = Insert(new ShippingMethod { ShopId = shopId, Name = "Post" }).Id;
            Insert(new ShippingMethodPrice { ShippingMethodId = methodId, CurrencyCode = "EUR", Price = 5m });
            long widget = Insert(new ProductVariation { ProductId = Insert(new Product { ShopId = shopId, Active = true }).Id, Sku = "W-1", Active = true }).Id;
            Insert(new ProductPrice { ProductVariationId = widget, CurrencyId = euro, Price = 10m });
            long gateway = Insert(new PaymentGateway { ShopId = shopId, Url = "https://pay.test" }).Id;
            long cartId = Insert(new ShoppingCart { ShopId = shopId, CustomerId = ann }).Id;
            long lineId = Insert(new LineItem { ShoppingCartId = cartId, ProductVariationId = widget, Quantity = 2 }).Id;
            // The recurring item points at the same line item and variation with quantity 2, under
            // a profile with Occurrences 2, so the item starts with two orders left to place.
            itemId = Insert(new RecurringItem { LineItemId = lineId, ProductVariationId = widget, Quantity = 2, RecurringProfileId = Insert(new RecurringProfile { ShopId = shopId, Duration = 1, DurationModifierId = 3, Occurrences = 2 }).Id }).Id;
            // The order is created after the recurring item exists, and the tests expect the
            // item's NextDate to be one month after this order's CreatedDate.
            first = OrderService_Accessor.AttachShadow(new OrderService()).CreateOrder(new CreateOrderRequest
            {
                ShopId = shopId, ShoppingCartId = cartId, CurrencyCode = "EUR", ShippingMethodId = methodId, BillingContactId = contact, ShippingContactId = contact,
                Payments = new List<Payment> { new Payment { Amount = 25m, PaymentGatewayId = gateway, CardNumber = "4111" } },
            }).Order;
        }

        [Fact]
        public void ItemsAreReadChangedAndCancelled()
        {
            // With Duration 1 and DurationModifierId 3 the test expects NextDate one month after
            // the parent order, and TimesLeft equal to the profile's Occurrences of 2.
            RecurringItem item = Assert.Single(service.GetRecurringItemsByCustomer(new GetRecurringItemsByCustomerRequest { CustomerId = ann }).RecurringItems);
            Assert.Equal((itemId, 2, first.CreatedDate.AddMonths(1)), (item.Id, item.TimesLeft, item.NextDate));
            long weekly = Insert(new RecurringProfile { ShopId = shopId, Name = "W", Duration = 1, DurationModifierId = 2 }).Id;
            long other = Insert(new Contact { CustomerId = ann, Name = "Work" }).Id;
            // Profile, quantity and NextDate change in one call; the shipping contact is changed
            // by its own request.
            service.UpdateRecurringItem(new UpdateRecurringItemRequest { Id = itemId, RecurringProfileId = weekly, Quantity = 3, NextDate = DateTime.Today });
            service.UpdateRecurringItemShippingContact(new UpdateRecurringItemShippingContactRequest { RecurringItemId = itemId, ContactId = other });
            item = service.GetRecurringItemById(new GetRecurringItemByIdRequest { Id = itemId }).RecurringItem;
            // ShippingContactId is nullable; reading .Value also asserts that the contact was set.
            Assert.Equal((weekly, 3, DateTime.Today, other), (item.RecurringProfileId, item.Quantity, item.NextDate, item.ShippingContactId.Value));

            // Cancelling hides the item from the customer list, but the admin list still returns
            // it.
            Assert.True(service.CancelRecurringEvent(new CancelRecurringEventRequest { RecurringItemId = itemId }).RecurringItem.Cancelled);
            Assert.Empty(service.GetRecurringItemsByCustomer(new GetRecurringItemsByCustomerRequest { CustomerId = ann }).RecurringItems);
            Assert.Single(service.GetRecurringItemsByCustomerAdmin(new GetRecurringItemsByCustomerRequest { CustomerId = ann }).RecurringItems);
            // Unknown ids of 99 for the profile or the item each give their own fault detail.
            Refused(RecurringProfilesFault.FaultDetail.RecurringProfileNotFound, () => service.UpdateRecurringItem(new UpdateRecurringItemRequest { Id = itemId, RecurringProfileId = 99, Quantity = 1 }));
            Refused(RecurringProfilesFault.FaultDetail.RecurringItemNotFound, () => service.GetRecurringItemById(new GetRecurringItemByIdRequest { Id = 99 }));
        }

        [Fact]
        public void ThePaymentProfileIsSetAndRead()
        {
            // Before any card is set the item has no payment profile.
            Refused(RecurringProfilesFault.FaultDetail.PaymentProfileNotFound, () => service.GetPaymentProfile(new GetPaymentProfileRequest { RecurringItemId = itemId }));
            long id = Card("4111").PaymentProfile.Id;
            // A second update reuses the same profile Id instead of adding a row, and the read
            // shows the later card number.
            Assert.Equal(id, Card("5500").PaymentProfile.Id);
            PaymentProfile card = service.GetPaymentProfile(new GetPaymentProfileRequest { RecurringItemId = itemId }).PaymentProfile;
            Assert.Equal(("Ann", "5500"), (card.CardHolderName, card.CardNumber));
            // A null card number is refused with a validation fault.
            Assert.Throws<FaultException<ValidationFault>>(() => Card(null));
        }

        [Fact]
        public void DueItemsArePlacedProcessedAndMovedOn()
        {
            // due is when the seeded item first falls due.
            DateTime due = first.CreatedDate.AddMonths(1);
            // An SMTP server for the shop stays open for the processing runs and is disposed after
            // them.
            using (SimpleSmtpServer smtp = Smtp(shopId))
            {
                // ApproveCharges is static, so the finally block resets it to false for any later
                // test, even if an assertion throws.
                CardProcessor.ApproveCharges = true;
                try
                {
                    // Trace: this run at due has no payment profile, so it places nothing and
                    // leaves NextDate at due. After the card is set, a run one day early places
                    // nothing, as asserted below. The runs at due and at due plus one month each
                    // place one order. The run a year on finds TimesLeft at 0 and places none. The
                    // result is two orders and a NextDate of due plus two months.
                    Process(due);
                    Card("4111");
                    Process(due.AddDays(-1));
                    Assert.Empty(service.GetRecurringOrdersByParent(new GetRecurringOrdersByParentRequest { ParentOrderId = first.Id }).Orders);
                    Process(due);
                    Process(due.AddMonths(1));
                    Process(due.AddYears(1));
                }
                finally
                {
                    CardProcessor.ApproveCharges = false;
                }
            }

            List<Order> placed = service.GetRecurringOrdersByParent(new GetRecurringOrdersByParentRequest { ParentOrderId = first.Id }).Orders;
            // The parent query and the customer query return the same orders in the same order.
            Assert.Equal(placed.Select(o => o.Id), service.GetRecurringOrdersByCustomer(new GetRecurringOrdersByCustomerRequest { CustomerId = ann }).Orders.Select(o => o.Id));
            // Both orders have status 2 and the same 25 total as the parent order.
            Assert.Equal(new[] { (2L, 25m), (2L, 25m) }, placed.Select(o => (o.OrderStatusId, o.Total)));
            RecurringItem item = service.GetRecurringItemsByCustomerAdmin(new GetRecurringItemsByCustomerRequest { CustomerId = ann }).RecurringItems.Single();
            Assert.Equal((0, due.AddMonths(2)), (item.TimesLeft, item.NextDate));
            // With TimesLeft at 0 the customer list drops the item, while the admin list above
            // still returns it.
            Assert.Empty(service.GetRecurringItemsByCustomer(new GetRecurringItemsByCustomerRequest { CustomerId = ann }).RecurringItems);
        }

        /// <summary>
        /// Asserts that call throws a RecurringProfilesFault whose Error equals detail.
        /// </summary>
        private static void Refused(RecurringProfilesFault.FaultDetail detail, Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<RecurringProfilesFault>>(call).Detail.Error);
        }

        /// <summary>
        /// The holder name and a one-year expiry are fixed, so only the card number varies between
        /// calls.
        /// </summary>
        private UpdatePaymentProfileResponse Card(string number)
        {
            return service.UpdatePaymentProfile(new UpdatePaymentProfileRequest { RecurringItemId = itemId, CardHolderName = "Ann", CardNumber = number, ExpiryDate = DateTime.Today.AddYears(1) });
        }

        private void Process(DateTime date)
        {
            service.ProcessRecurringOrders(new ProcessRecurringOrdersRequest { ProcessDate = date });
        }
    }
}
