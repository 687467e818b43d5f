/*
 * Serves each shop's orders, one AcsContext per request, and validates every public request before
 * it touches data. A failed lookup throws a fault built by FaultsAssembler. CreateOrder turns a
 * priced cart into a saved New order with Pending payments. ProcessOrder hands those Pending
 * payments to the order-processing workflow, which leaves the order Complete or Rejected. An
 * order's Total is SubTotal less Savings, plus ShippingTotal and Tax. The internal static helpers
 * (FindOrder, AddOrder, WarehouseMail, NextDate, FindContact) are shared with the workflow and
 * other services.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Contacts;
    using Telravex.Acs.Services.Messages.OrderProcessing;
    using Telravex.Acs.Services.Messages.Orders;
    using Telravex.Acs.Services.Messages.RecurringProfiles;
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;
    using Telravex.Acs.Services.Messages.ShoppingCarts;

    /// <summary>
    /// The orders of each shop: made from priced carts, processed with their payments, read, searched, their statuses
    /// and contacts changed, and mailed to the customer and the warehouse.
    /// </summary>
    public class OrderService : IOrderService
    {
        /// <summary>
        /// Makes a New order of the cart's priced lines, the shipping price, the promotion savings and the tax of the
        /// shipping region; moves the lines from the cart to the order, starts their recurring items and adds the
        /// payments as Pending.
        /// </summary>
        public CreateOrderResponse CreateOrder(CreateOrderRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateOrderRequest>(request, "CreateOrderRequest");
            using (AcsContext db = new AcsContext())
            {
                // PriceCart applies the promo code; its SubTotal is before savings and its Total
                // after, so a cart of 100 priced at 90 gives Savings of 10.
                GetShoppingCartFromIdResponse cart = ShoppingCartService.PriceCart(db, request.ShoppingCartId, request.ShopId, request.CurrencyCode, null, request.PromoCode);
                if (cart.LineItems.Count == 0)
                {
                    // Checked before anything is saved, so an empty cart leaves no order behind.
                    throw FaultsAssembler.MakeOrdersFaultException(OrdersFault.FaultDetail.ShoppingCartEmpty);
                }

                // AddOrder saves at once, so order.Id is available for the lines and payments
                // below. Both contacts are read through ContactService, and the order e-mail comes
                // from the billing contact.
                Order order = AddOrder(db, new Order
                {
                    ShopId = request.ShopId,
                    CustomerId = cart.ShoppingCart.CustomerId,
                    CurrencyCode = request.CurrencyCode,
                    Email = FindContact(request.BillingContactId).Email,
                    BillingContactId = request.BillingContactId,
                    ShippingContactId = FindContact(request.ShippingContactId).Id,
                    ShippingMethodId = request.ShippingMethodId,
                    SubTotal = cart.SubTotal,
                    Savings = cart.SubTotal - cart.Total
                });

                // Single throws unless exactly one line status is named New.
                long lineStatusId = db.LineItemStatuses.Single(s => s.Name == "New").Id;
                foreach (Dto.ShoppingCarts.LineItem priced in cart.LineItems)
                {
                    // The line is re-read in this context so that its changes are saved. The price
                    // comes from the priced cart, and clearing ShoppingCartId moves the line out
                    // of the cart.
                    LineItem line = db.LineItems.Find(priced.Id);
                    line.OrderId = order.Id;
                    line.ShoppingCartId = null;
                    line.Price = priced.Price;
                    line.LineItemStatusId = lineStatusId;
                    // A line bought with a recurring profile starts its schedule from the order's
                    // CreatedDate, which AddOrder set. An order with no customer stores 0 as the
                    // item's customer.
                    RecurringItem item = db.RecurringItems.FirstOrDefault(r => r.LineItemId == line.Id);
                    if (item != null)
                    {
                        item.Active = true;
                        item.CustomerId = order.CustomerId ?? 0;
                        item.ShippingContactId = order.ShippingContactId;
                        // NextDate faults when the profile is missing, so the Find on the next
                        // line has a profile to read.
                        item.NextDate = NextDate(db, item.RecurringProfileId, order.CreatedDate);
                        item.TimesLeft = db.RecurringProfiles.Find(item.RecurringProfileId).Occurrences;
                    }
                }

                // The caller's payment objects are changed, added as new rows, and returned in the
                // response.
                long pendingId = PaymentProcessingService.PaymentStatusId(db, "Pending");
                foreach (Payment payment in request.Payments)
                {
                    payment.OrderId = order.Id;
                    payment.PaymentStatusId = pendingId;
                    db.Payments.Add(payment);
                }

                // A single save commits the lines, recurring items and payments together.
                db.SaveChanges();
                return new CreateOrderResponse { Order = order, Payments = request.Payments };
            }
        }

        /// <summary>Sets the order's status and e-mail.</summary>
        public UpdateOrderResponse UpdateOrder(UpdateOrderRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateOrderRequest>(request, "UpdateOrderRequest");
            using (AcsContext db = new AcsContext())
            {
                // Throws OrderNotFound before the status is checked.
                Order order = FindOrder(db, request.Id);
                // Only an existing status id is accepted; the e-mail is replaced with whatever the
                // request holds.
                if (!db.OrderStatuses.Any(s => s.Id == request.OrderStatusId))
                {
                    throw FaultsAssembler.MakeOrdersFaultException(OrdersFault.FaultDetail.OrderStatusNotFound);
                }

                order.OrderStatusId = request.OrderStatusId;
                order.Email = request.Email;
                db.SaveChanges();
                return new UpdateOrderResponse { Order = order };
            }
        }

        public GetOrdersResponse GetOrders(GetOrdersRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrdersRequest>(request, "GetOrdersRequest");
            using (AcsContext db = new AcsContext())
            {
                // A null CustomerId returns every order of the shop; results are in Id order.
                return new GetOrdersResponse { Orders = db.Orders.Where(o => o.ShopId == request.ShopId && (request.CustomerId == null || o.CustomerId == request.CustomerId)).OrderBy(o => o.Id).ToList() };
            }
        }

        public GetOrdersBySearchResponse GetOrdersBySearch(GetOrdersBySearchRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrdersBySearchRequest>(request, "GetOrdersBySearchRequest");
            using (AcsContext db = new AcsContext())
            {
                // Lower-casing both sides makes the e-mail match ignore case. An empty or null
                // term matches every order. A term of "12" matches order 12 and any e-mail
                // containing "12". Both date bounds are inclusive and optional.
                string term = (request.SearchTerm ?? string.Empty).ToLower();
                List<Order> orders = db.Orders.Where(o => o.ShopId == request.ShopId
                    && (term == string.Empty || o.Id.ToString() == term || o.Email.ToLower().Contains(term))
                    && (request.OrderStatusId == null || o.OrderStatusId == request.OrderStatusId)
                    && (request.FromDate == null || o.CreatedDate >= request.FromDate)
                    && (request.ToDate == null || o.CreatedDate <= request.ToDate)).OrderBy(o => o.Id).ToList();
                return new GetOrdersBySearchResponse { Orders = orders };
            }
        }

        /// <summary>Sets how many downloads the bought line has left.</summary>
        public UpdateDigitalDownloadAvialableLimitResponse UpdateDigitalDownloadAvialableLimit(UpdateDigitalDownloadAvialableLimitRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateDigitalDownloadAvialableLimitRequest>(request, "UpdateDigitalDownloadAvialableLimitRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindLine refuses lines that are still only in a cart.
                LineItem line = FindLine(db, request.LineItemId);
                line.DownloadsAvailable = request.DownloadsAvailable;
                db.SaveChanges();
                return new UpdateDigitalDownloadAvialableLimitResponse { LineItem = line };
            }
        }

        /// <summary>How many orders the shop took today in the currency, and their total.</summary>
        public GetTodaysOrderStatsResponse GetTodaysOrderStats(GetTodaysOrderStatsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetTodaysOrderStatsRequest>(request, "GetTodaysOrderStatsRequest");
            using (AcsContext db = new AcsContext())
            {
                // DateTime.Today is local midnight; AddOrder stamps CreatedDate with local
                // DateTime.Now, so both use local time. With no orders the count and the sum are
                // both 0.
                DateTime today = DateTime.Today;
                List<decimal> totals = db.Orders.Where(o => o.ShopId == request.ShopId && o.CurrencyCode == request.CurrencyCode && o.CreatedDate >= today).Select(o => o.Total).ToList();
                return new GetTodaysOrderStatsResponse { OrderCount = totals.Count, Total = totals.Sum() };
            }
        }

        /// <summary>Mails the order's lines and figures to the order's e-mail.</summary>
        public SendOrderEmailResponse SendOrderEmail(SendOrderEmailRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SendOrderEmailRequest>(request, "SendOrderEmailRequest");
            using (AcsContext db = new AcsContext())
            {
                Order order = FindOrder(db, request.OrderId);
                // For example: "2 x SKU at 9.50" lines, then "Sub-total: 100.00", "Savings: 10.00"
                // and so on, and "Total: 102.20 EUR", all in the invariant culture.
                string body = string.Format(CultureInfo.InvariantCulture, "{0}Sub-total: {1:0.00}\nSavings: {2:0.00}\nShipping: {3:0.00}\nTax: {4:0.00}\nTotal: {5:0.00} {6}\n",
                    LinesText(db, order.Id), order.SubTotal, order.Savings, order.ShippingTotal, order.Tax, order.Total, order.CurrencyCode);
                ShopMail.Send(db, order.ShopId, order.Email, "Your order " + order.Id, body);
                // Sent is true whenever ShopMail.Send returns without throwing.
                return new SendOrderEmailResponse { Sent = true };
            }
        }

        /// <summary>Mails the shop's WarehouseEmail address the lines of the order to ship and where to.</summary>
        public EmailWarehouseAboutOrderResponse EmailWarehouseAboutOrder(EmailWarehouseAboutOrderRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<EmailWarehouseAboutOrderRequest>(request, "EmailWarehouseAboutOrderRequest");
            using (AcsContext db = new AcsContext())
            {
                Order order = FindOrder(db, request.OrderId);
                (string To, string Subject, string Body) mail = WarehouseMail(db, order);
                ShopMail.Send(db, order.ShopId, mail.To, mail.Subject, mail.Body);
                return new EmailWarehouseAboutOrderResponse { Sent = true };
            }
        }

        /// <summary>The customer's own order of the shop, with its lines and contacts.</summary>
        public GetOrderDetailsResponse GetOrderDetails(GetOrderDetailsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrderDetailsRequest>(request, "GetOrderDetailsRequest");
            return Details(request, false);
        }

        /// <summary>Any order of the shop, with its lines and contacts.</summary>
        public GetOrderDetailsResponse GetOrderDetailsAdmin(GetOrderDetailsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrderDetailsRequest>(request, "GetOrderDetailsRequest");
            return Details(request, true);
        }

        public GetOrderLineItemsResponse GetOrderLineItems(GetOrderLineItemsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrderLineItemsRequest>(request, "GetOrderLineItemsRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindOrder raises OrderNotFound for an unknown order; an order with no lines
                // gives an empty list.
                return new GetOrderLineItemsResponse { LineItems = Lines(db, FindOrder(db, request.OrderId).Id) };
            }
        }

        /// <summary>The order of the id whose billing contact has the e-mail (in any case); OrderNotFound otherwise.</summary>
        public GetOrderByIdAndEmailResponse GetOrderByIdAndEmail(GetOrderByIdAndEmailRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetOrderByIdAndEmailRequest>(request, "GetOrderByIdAndEmailRequest");
            using (AcsContext db = new AcsContext())
            {
                // A null e-mail becomes empty, so it matches only a billing contact whose e-mail
                // lowers to empty.
                string email = (request.Email ?? string.Empty).ToLower();
                return new GetOrderByIdAndEmailResponse { Order = OneOrder(db.Orders.Where(o => o.Id == request.OrderId && db.Contacts.Any(c => c.Id == o.BillingContactId && c.Email.ToLower() == email))) };
            }
        }

        public UpdateLineItemStatusResponse UpdateLineItemStatus(UpdateLineItemStatusRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateLineItemStatusRequest>(request, "UpdateLineItemStatusRequest");
            using (AcsContext db = new AcsContext())
            {
                LineItem line = FindLine(db, request.LineItemId);
                // The line is checked before the status, so an unknown line reports
                // LineItemNotFound first.
                if (!db.LineItemStatuses.Any(s => s.Id == request.LineItemStatusId))
                {
                    throw FaultsAssembler.MakeOrdersFaultException(OrdersFault.FaultDetail.LineItemStatusNotFound);
                }

                line.LineItemStatusId = request.LineItemStatusId;
                db.SaveChanges();
                return new UpdateLineItemStatusResponse { LineItem = line };
            }
        }

        /// <summary>Runs the order-processing workflow on the order's Pending payments: the order ends Complete or Rejected.</summary>
        public void ProcessOrder(ProcessOrderRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ProcessOrderRequest>(request, "ProcessOrderRequest");
            List<Payment> payments;
            using (AcsContext db = new AcsContext())
            {
                // Only Pending payments are sent, in Id order, so they are submitted in the order
                // they were added. If there are none, the workflow's loop is skipped and the order
                // is completed.
                long pendingId = PaymentProcessingService.PaymentStatusId(db, "Pending");
                payments = db.Payments.Where(p => p.OrderId == request.OrderId && p.PaymentStatusId == pendingId).OrderBy(p => p.Id).ToList();
            }

            // The context is already disposed, so the workflow gets detached payments. Its
            // response is discarded.
            new OrderProcessingService().Submit(new SubmitOrderRequest { OrderId = request.OrderId, Payments = payments });
        }

        /// <summary>The shop's tax rate (percent) of the order's shipping region, 0 where it has none, and the tax it makes on the order.</summary>
        public GetTaxRateForOrderResponse GetTaxRateForOrder(GetTaxRateForOrderRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetTaxRateForOrderRequest>(request, "GetTaxRateForOrderRequest");
            using (AcsContext db = new AcsContext())
            {
                Order order = FindOrder(db, request.OrderId);
                // The rate is a percent; for example, 8 on 90 of lines after savings gives a Tax
                // of 7.20.
                decimal rate = TaxRateOf(db, order);
                return new GetTaxRateForOrderResponse { TaxRate = rate, Tax = Tax(order, rate) };
            }
        }

        public UpdateShippingContactResponse UpdateShippingContact(UpdateShippingContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateShippingContactRequest>(request, "UpdateShippingContactRequest");
            // The contact is checked through ContactService before the order points at it.
            return new UpdateShippingContactResponse { ShippingContact = SetContact(request.OrderId, request.ContactId, true) };
        }

        public UpdateBillingContactResponse UpdateBillingContact(UpdateBillingContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateBillingContactRequest>(request, "UpdateBillingContactRequest");
            return new UpdateBillingContactResponse { BillingContact = SetContact(request.OrderId, request.ContactId, false) };
        }

        /// <summary>The mail that tells the shop's WarehouseEmail address the lines of the order to ship and where to.</summary>
        internal static (string To, string Subject, string Body) WarehouseMail(AcsContext db, Order order)
        {
            // The shipping contact is the one set on the order; the name of the shipping method is
            // looked up by its id.
            Contact to = db.Contacts.Find(order.ShippingContactId);
            string method = db.ShippingMethods.Where(m => m.Id == order.ShippingMethodId).Select(m => m.Name).FirstOrDefault();
            // The body is the order lines followed by one line each for method, name, street,
            // postal code and city, region, country and phone.
            string body = LinesText(db, order.Id) + string.Join("\n", "Ship by " + method + " to:", to.Name, to.Street, to.PostalCode + " " + to.City, to.Region, to.CountryCode, to.Phone) + "\n";
            // The recipient comes from the shop's WarehouseEmail setting, not from the order.
            return (ShopMail.Setting(db, order.ShopId, "WarehouseEmail"), "Order " + order.Id + " to ship", body);
        }

        /// <summary>Adds the order (saved) as New, made now, with the price of its shipping method in its currency, the tax of its shipping region and its total.</summary>
        internal static Order AddOrder(AcsContext db, Order order)
        {
            // The caller must already have set ShopId, CurrencyCode, ShippingMethodId,
            // ShippingContactId, SubTotal and Savings, because shipping price and tax read them.
            order.OrderStatusId = db.OrderStatuses.Single(s => s.Name == "New").Id;
            order.ShippingTotal = new ShippingMethodPriceService().ReadByShippingMethodAndCurrency(new GetShippingMethodPriceByCurrencyRequest { ShippingMethodId = order.ShippingMethodId, CurrencyCode = order.CurrencyCode }).ShippingMethodPrice.Price;
            order.CreatedDate = DateTime.Now;
            // For example, SubTotal 100, Savings 10, shipping 5 and rate 8 give a Tax of 7.20 and
            // a Total of 100 - 10 + 5 + 7.20 = 102.20.
            order.Tax = Tax(order, TaxRateOf(db, order));
            order.Total = order.SubTotal - order.Savings + order.ShippingTotal + order.Tax;
            db.Orders.Add(order);
            db.SaveChanges();
            return order;
        }

        /// <summary>The date a recurring item on the profile falls due again after the date given.</summary>
        internal static DateTime NextDate(AcsContext db, long recurringProfileId, DateTime from)
        {
            RecurringProfile profile = db.RecurringProfiles.Find(recurringProfileId);
            if (profile == null)
            {
                throw FaultsAssembler.MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail.RecurringProfileNotFound);
            }

            // Day, Week and Month are matched by name; any other name is treated as years. For
            // example, a Duration of 2 on Week is 14 days later. AddMonths lands on the last day
            // of a shorter month when the day does not exist there.
            switch (db.DurationModifiers.Find(profile.DurationModifierId).Name)
            {
                case "Day":
                    return from.AddDays(profile.Duration);
                case "Week":
                    return from.AddDays(7 * profile.Duration);
                case "Month":
                    return from.AddMonths(profile.Duration);
                default:
                    return from.AddYears(profile.Duration);
            }
        }

        private static GetOrderDetailsResponse Details(GetOrderDetailsRequest request, bool admin)
        {
            using (AcsContext db = new AcsContext())
            {
                // The shop must always match; unless admin, the customer must match too. Someone
                // else's order gives OrderNotFound.
                Order order = OneOrder(db.Orders.Where(o => o.Id == request.OrderId && o.ShopId == request.ShopId && (admin || o.CustomerId == request.CustomerId)));
                return new GetOrderDetailsResponse
                {
                    Order = order,
                    LineItems = Lines(db, order.Id),
                    BillingContact = db.Contacts.Find(order.BillingContactId),
                    ShippingContact = db.Contacts.Find(order.ShippingContactId)
                };
            }
        }

        private static Contact SetContact(long orderId, long contactId, bool shipping)
        {
            using (AcsContext db = new AcsContext())
            {
                Order order = FindOrder(db, orderId);
                // The contact is read through ContactService, not through this context; only its
                // Id is stored on the order.
                Contact contact = FindContact(contactId);
                if (shipping)
                {
                    order.ShippingContactId = contact.Id;
                }
                else
                {
                    order.BillingContactId = contact.Id;
                }

                db.SaveChanges();
                return contact;
            }
        }

        private static decimal TaxRateOf(AcsContext db, Order order)
        {
            // The region is null when the shipping contact is missing.
            string region = db.Contacts.Where(c => c.Id == order.ShippingContactId).Select(c => c.Region).FirstOrDefault();
            // FirstOrDefault returns 0 when the shop has no rate for the region, and the first
            // match when there are several.
            return db.TaxRates.Where(t => t.ShopId == order.ShopId && t.Region == region).Select(t => t.Rate).FirstOrDefault();
        }

        /// <summary>The tax at the rate (percent) on the order's lines less its savings.</summary>
        private static decimal Tax(Order order, decimal rate)
        {
            // Math.Round uses banker's rounding by default, so a tax of 0.125 becomes 0.12 and
            // 0.135 becomes 0.14.
            return Math.Round((order.SubTotal - order.Savings) * rate / 100m, 2);
        }

        /// <summary>One line of text per order line: quantity, SKU and unit price.</summary>
        private static string LinesText(AcsContext db, long orderId)
        {
            StringBuilder text = new StringBuilder();
            foreach (LineItem line in Lines(db, orderId))
            {
                // Each line costs one ProductVariations lookup for its SKU, for example "2 x SKU
                // at 9.50".
                text.AppendFormat(CultureInfo.InvariantCulture, "{0} x {1} at {2:0.00}\n", line.Quantity, db.ProductVariations.Find(line.ProductVariationId).Sku, line.Price);
            }

            return text.ToString();
        }

        private static List<LineItem> Lines(AcsContext db, long orderId)
        {
            // Ordered by Id so mails and responses list lines in the same order.
            return db.LineItems.Where(l => l.OrderId == orderId).OrderBy(l => l.Id).ToList();
        }

        internal static Contact FindContact(long id)
        {
            return new ContactService().GetContact(new GetContactRequest { Id = id }).Contact;
        }

        private static LineItem FindLine(AcsContext db, long id)
        {
            LineItem line = db.LineItems.Find(id);
            // A line that exists only in a cart (no OrderId) is reported as not found.
            if (line == null || line.OrderId == null)
            {
                throw FaultsAssembler.MakeOrdersFaultException(OrdersFault.FaultDetail.LineItemNotFound);
            }

            return line;
        }

        /// <summary>The order of the id, else the OrdersFault OrderNotFound.</summary>
        internal static Order FindOrder(AcsContext db, long id)
        {
            return OneOrder(db.Orders.Where(o => o.Id == id));
        }

        private static Order OneOrder(IQueryable<Order> orders)
        {
            // An empty query, from a missing id or a filter that does not match, becomes the
            // OrderNotFound fault.
            Order order = orders.FirstOrDefault();
            if (order == null)
            {
                throw FaultsAssembler.MakeOrdersFaultException(OrdersFault.FaultDetail.OrderNotFound);
            }

            return order;
        }
    }
}
