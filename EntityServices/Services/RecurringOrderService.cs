namespace Telravex.Acs.Services
{
    using System;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Orders;
    using Telravex.Acs.Services.Messages.RecurringOrders;
    using Telravex.Acs.Services.Messages.RecurringProfiles;

    /// <summary>
    /// The recurring items of customers (order lines bought on a recurring profile, with their cards) and the orders
    /// that repeat them when they fall due.
    /// </summary>
    public class RecurringOrderService : IRecurringOrderService
    {
        /// <summary>
        /// For each live item due by the date that has a card, places a New order (child of the item's first order) of
        /// the item's variation and quantity at the unit price of the first order's line, to the item's shipping contact
        /// with the first order's billing contact and shipping method, and a Pending payment of its total by the card
        /// through the first order's gateway; moves the item's date on by its profile's period, counts it down and
        /// processes the order as OrderService.ProcessOrder does.
        /// </summary>
        public void ProcessRecurringOrders(ProcessRecurringOrdersRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ProcessRecurringOrdersRequest>(request, "ProcessRecurringOrdersRequest");
            using (AcsContext db = new AcsContext())
            {
                foreach (RecurringItem item in Live(db).Where(r => r.NextDate <= request.ProcessDate && r.PaymentProfileId != null).OrderBy(r => r.Id).ToList())
                {
                    LineItem first = db.LineItems.Find(item.LineItemId);
                    Order parent = OrderService.FindOrder(db, first.OrderId.Value);
                    Order order = OrderService.AddOrder(db, new Order
                    {
                        ShopId = parent.ShopId,
                        CustomerId = parent.CustomerId,
                        CurrencyCode = parent.CurrencyCode,
                        Email = parent.Email,
                        BillingContactId = parent.BillingContactId,
                        ShippingContactId = item.ShippingContactId.Value,
                        ShippingMethodId = parent.ShippingMethodId,
                        SubTotal = first.Price * item.Quantity,
                        ParentOrderId = parent.Id
                    });
                    db.LineItems.Add(new LineItem { OrderId = order.Id, ProductVariationId = item.ProductVariationId, Quantity = item.Quantity, Price = first.Price, LineItemStatusId = db.LineItemStatuses.Single(s => s.Name == "New").Id });
                    PaymentProfile card = db.PaymentProfiles.Find(item.PaymentProfileId);
                    db.Payments.Add(new Payment
                    {
                        OrderId = order.Id,
                        PaymentStatusId = PaymentProcessingService.PaymentStatusId(db, "Pending"),
                        Amount = order.Total,
                        PaymentGatewayId = db.Payments.Where(p => p.OrderId == parent.Id && p.PaymentGatewayId != null).OrderBy(p => p.Id).Select(p => p.PaymentGatewayId).FirstOrDefault(),
                        CardHolderName = card.CardHolderName,
                        CardNumber = card.CardNumber,
                        ExpiryDate = card.ExpiryDate
                    });
                    item.NextDate = OrderService.NextDate(db, item.RecurringProfileId, item.NextDate);
                    item.TimesLeft--;
                    db.SaveChanges();
                    new OrderService().ProcessOrder(new ProcessOrderRequest { OrderId = order.Id });
                }
            }
        }

        /// <summary>The customer's orders that repeat a first order.</summary>
        public GetRecurringOrdersByCustomerResponse GetRecurringOrdersByCustomer(GetRecurringOrdersByCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringOrdersByCustomerRequest>(request, "GetRecurringOrdersByCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetRecurringOrdersByCustomerResponse { Orders = db.Orders.Where(o => o.ParentOrderId != null && o.CustomerId == request.CustomerId).OrderBy(o => o.Id).ToList() };
            }
        }

        public GetRecurringOrdersByParentResponse GetRecurringOrdersByParent(GetRecurringOrdersByParentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringOrdersByParentRequest>(request, "GetRecurringOrdersByParentRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetRecurringOrdersByParentResponse { Orders = db.Orders.Where(o => o.ParentOrderId == request.ParentOrderId).OrderBy(o => o.Id).ToList() };
            }
        }

        /// <summary>The customer's live items: ordered, not cancelled, with times left.</summary>
        public GetRecurringItemsByCustomerResponse GetRecurringItemsByCustomer(GetRecurringItemsByCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringItemsByCustomerRequest>(request, "GetRecurringItemsByCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                return CustomerItems(Live(db), request.CustomerId);
            }
        }

        /// <summary>Every item of the customer, live or not.</summary>
        public GetRecurringItemsByCustomerResponse GetRecurringItemsByCustomerAdmin(GetRecurringItemsByCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringItemsByCustomerRequest>(request, "GetRecurringItemsByCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                return CustomerItems(db.RecurringItems, request.CustomerId);
            }
        }

        public GetRecurringItemByIdResponse GetRecurringItemById(GetRecurringItemByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringItemByIdRequest>(request, "GetRecurringItemByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetRecurringItemByIdResponse { RecurringItem = FindItem(db, request.Id) };
            }
        }

        /// <summary>Sets the item's profile, quantity and next date.</summary>
        public UpdateRecurringItemResponse UpdateRecurringItem(UpdateRecurringItemRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateRecurringItemRequest>(request, "UpdateRecurringItemRequest");
            return new UpdateRecurringItemResponse
            {
                RecurringItem = Change(request.Id, (db, item) =>
                {
                    item.RecurringProfileId = RecurringProfileService.FindProfile(db, request.RecurringProfileId).Id;
                    item.Quantity = request.Quantity;
                    item.NextDate = request.NextDate;
                })
            };
        }

        /// <summary>Cancels the item: it makes no more orders.</summary>
        public CancelRecurringEventResponse CancelRecurringEvent(CancelRecurringEventRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CancelRecurringEventRequest>(request, "CancelRecurringEventRequest");
            return new CancelRecurringEventResponse { RecurringItem = Change(request.RecurringItemId, (db, item) => item.Cancelled = true) };
        }

        /// <summary>Sets the card that the item's orders are charged to.</summary>
        public UpdatePaymentProfileResponse UpdatePaymentProfile(UpdatePaymentProfileRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdatePaymentProfileRequest>(request, "UpdatePaymentProfileRequest");
            using (AcsContext db = new AcsContext())
            {
                RecurringItem item = FindItem(db, request.RecurringItemId);
                PaymentProfile profile = db.PaymentProfiles.Find(item.PaymentProfileId ?? 0);
                if (profile == null)
                {
                    profile = new PaymentProfile();
                    db.PaymentProfiles.Add(profile);
                }

                profile.CardHolderName = request.CardHolderName;
                profile.CardNumber = request.CardNumber;
                profile.ExpiryDate = request.ExpiryDate;
                db.SaveChanges();
                item.PaymentProfileId = profile.Id;
                db.SaveChanges();
                return new UpdatePaymentProfileResponse { PaymentProfile = profile };
            }
        }

        /// <summary>The card that the item's orders are charged to; PaymentProfileNotFound where it has none.</summary>
        public GetPaymentProfileResponse GetPaymentProfile(GetPaymentProfileRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetPaymentProfileRequest>(request, "GetPaymentProfileRequest");
            using (AcsContext db = new AcsContext())
            {
                PaymentProfile profile = db.PaymentProfiles.Find(FindItem(db, request.RecurringItemId).PaymentProfileId ?? 0);
                if (profile == null)
                {
                    throw FaultsAssembler.MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail.PaymentProfileNotFound);
                }

                return new GetPaymentProfileResponse { PaymentProfile = profile };
            }
        }

        /// <summary>Sends the item's orders to the contact.</summary>
        public UpdateRecurringItemShippingContactResponse UpdateRecurringItemShippingContact(UpdateRecurringItemShippingContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateRecurringItemShippingContactRequest>(request, "UpdateRecurringItemShippingContactRequest");
            return new UpdateRecurringItemShippingContactResponse { RecurringItem = Change(request.RecurringItemId, (db, item) => item.ShippingContactId = OrderService.FindContact(request.ContactId).Id) };
        }

        /// <summary>The items that still make orders: started by an order, not cancelled, with times left.</summary>
        private static IQueryable<RecurringItem> Live(AcsContext db)
        {
            return db.RecurringItems.Where(r => r.Active && !r.Cancelled && r.TimesLeft > 0);
        }

        private static GetRecurringItemsByCustomerResponse CustomerItems(IQueryable<RecurringItem> items, long customerId)
        {
            return new GetRecurringItemsByCustomerResponse { RecurringItems = items.Where(r => r.CustomerId == customerId).OrderBy(r => r.Id).ToList() };
        }

        /// <summary>Makes the change to the item of the id and saves it.</summary>
        private static RecurringItem Change(long id, Action<AcsContext, RecurringItem> change)
        {
            using (AcsContext db = new AcsContext())
            {
                RecurringItem item = FindItem(db, id);
                change(db, item);
                db.SaveChanges();
                return item;
            }
        }

        private static RecurringItem FindItem(AcsContext db, long id)
        {
            RecurringItem item = db.RecurringItems.Find(id);
            if (item == null)
            {
                throw FaultsAssembler.MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail.RecurringItemNotFound);
            }

            return item;
        }
    }
}
