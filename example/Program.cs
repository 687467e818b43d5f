/*
 * Builds a small shop end to end in a throwaway SQLite file and prints what each step returns.
 * Main picks a unique file, sets the static AcsContext.ConnectionString that every context opened
 * later reads, including those inside the services, and starts an SMTP catcher on loopback. Run
 * then creates records in dependency order: currency and locale, shop and its mail settings,
 * department, product and priced variations, customer and contacts, carrier, shipping method and
 * price, payment gateway, cart, and finally the order, which it creates and processes. Each
 * service is called through the AttachShadow wrapper of its accessor type. Main then prints the
 * mails the catcher received and deletes the file.
 */
namespace Telravex.Acs.Example
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using netDumbster.smtp;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services;
    using Telravex.Acs.Services.Messages.Carriers;
    using Telravex.Acs.Services.Messages.Contacts;
    using Telravex.Acs.Services.Messages.Currencies;
    using Telravex.Acs.Services.Messages.Customers;
    using Telravex.Acs.Services.Messages.Departments;
    using Telravex.Acs.Services.Messages.Locales;
    using Telravex.Acs.Services.Messages.Orders;
    using Telravex.Acs.Services.Messages.PaymentGateways;
    using Telravex.Acs.Services.Messages.ProductPrices;
    using Telravex.Acs.Services.Messages.Products;
    using Telravex.Acs.Services.Messages.ProductVariations;
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;
    using Telravex.Acs.Services.Messages.ShippingMethods;
    using Telravex.Acs.Services.Messages.ShoppingCarts;
    using Telravex.Acs.Services.Messages.Shops;

    /// <summary>Sets up a shop on a fresh SQLite file, places and processes an order, and prints each step and the mails sent.</summary>
    public static class Program
    {
        public static void Main()
        {
            // With the invariant culture, decimals and the port print with a dot and no grouping,
            // both in the console output and in the SmtpPort value stored for the shop.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own new
            // file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "acs-example-" + Guid.NewGuid().ToString("N") + ".db");
            // Pooling is off so that no pooled connection keeps the file open after the contexts
            // are disposed, which could make the delete in finally fail.
            AcsContext.ConnectionString = "Data Source=" + path + ";Pooling=False";
            try
            {
                // The server listens on a random free loopback port and is disposed only after its
                // received mails have been printed.
                using (SimpleSmtpServer smtp = Configuration.Configure().WithAddress(IPAddress.Loopback).WithRandomPort().Build())
                {
                    // Run gets the port so the shop's SmtpPort setting points any mail sent while
                    // the order is processed at this catcher.
                    Run(smtp.Configuration.Port);
                    foreach (SmtpMessage mail in smtp.ReceivedEmail)
                    {
                        // Prints only the first recipient and the first message part of each mail.
                        Console.WriteLine($"Mail to {mail.ToAddresses[0].Address}: {mail.Subject}\n{mail.MessageParts[0].BodyData.Trim()}");
                    }
                }
            }
            finally
            {
                // Runs even when Run throws; File.Delete does nothing if the file was never
                // created.
                File.Delete(path);
            }
        }

        private static void Run(int smtpPort)
        {
            long euroId = CurrencyService_Accessor.AttachShadow(new CurrencyService()).CreateCurrency(new CreateCurrencyRequest { Code = "EUR", Active = true }).CurrencyId;
            Locale locale = LocaleService_Accessor.AttachShadow(new LocaleService()).GetOrCreateLocaleByCode(new GetOrCreateLocaleByCodeRequest { Code = "en-GB" }).Locale;
            ShopService_Accessor shops = ShopService_Accessor.AttachShadow(new ShopService());
            Shop shop = shops.CreateShop(new CreateShopRequest { Name = "North", Active = true, CurrencyId = euroId, LocaleId = locale.Id }).Shop;
            // Keys and values alternate, so the loop steps by two and reads settings[i] as the key
            // and settings[i + 1] as its value: i = 2 stores SmtpPort with the port text. The
            // array length must stay even.
            string[] settings = { "SmtpAddress", "localhost", "SmtpPort", smtpPort.ToString(), "MailFrom", "shop@north.test", "WarehouseEmail", "store@north.test" };
            for (int i = 0; i < settings.Length; i += 2)
            {
                shops.CreateShopConfiguration(new CreateShopConfigurationRequest { ShopId = shop.Id, Key = settings[i], Value = settings[i + 1] });
            }

            Console.WriteLine($"Shop {shop.Id} {shop.Name} in EUR ({euroId}) and {locale.Code} ({locale.Id}), mail to localhost:{smtpPort}");
            List<DepartmentTranslation> names = new List<DepartmentTranslation> { new DepartmentTranslation { LocaleId = locale.Id, Name = "Garden" } };
            // The department gets the explicit id 1, which the new database file leaves free.
            long departmentId = DepartmentService_Accessor.AttachShadow(new DepartmentService()).CreateDepartmentWithId(new CreateDepartmentWithIdRequest { Id = 1, ShopId = shop.Id, Active = true, Translations = names }).Department.Id;
            ProductService_Accessor products = ProductService_Accessor.AttachShadow(new ProductService());
            long productId = products.CreateProduct(new CreateProductRequest { ShopId = shop.Id, LocaleId = locale.Id, Name = "Watering can", Active = true }).Product.Id;
            products.AssociateProductWithDepartments(new AssociateProductwithDepartmentsRequest { ProductId = productId, DepartmentIds = new List<long> { departmentId } });
            // Each call adds a variation and its EUR price: 12.50 for the small can and 18.00 for
            // the large one.
            long small = Variation(productId, euroId, "CAN-5L", 12.5m);
            long large = Variation(productId, euroId, "CAN-10L", 18m);
            Console.WriteLine($"Product {productId} in department {departmentId}, variations {small} and {large}");

            Customer customer = CustomerService_Accessor.AttachShadow(new CustomerService()).CreateCustomer(new CreateCustomerRequest { ShopId = shop.Id, FirstName = "Ann", LastName = "Lee", Email = "ann@north.test" }).Customer;
            // The two contacts differ only in type and street; the order below takes one as
            // billing and the other as shipping.
            long billingId = Contact(customer.Id, ContactType.Billing, "1 Bill Street");
            long shippingId = Contact(customer.Id, ContactType.Shipping, "2 Ship Lane");
            Console.WriteLine($"Customer {customer.Id} {customer.Email}, contacts {billingId} and {shippingId}");

            long carrierId = CarrierService_Accessor.AttachShadow(new CarrierService()).CreateCarrier(new CreateCarrierRequest { ShopId = shop.Id, Name = "Post", Active = true }).Carrier.Id;
            long methodId = ShippingMethodService_Accessor.AttachShadow(new ShippingMethodService()).Create(new CreateShippingMethodRequest { CarrierId = carrierId, Name = "Post", DeliveryDays = 3, Active = true }).ShippingMethod.Id;
            // The price returned here is added to the cart total for the payment amount below.
            decimal shipping = ShippingMethodPriceService_Accessor.AttachShadow(new ShippingMethodPriceService()).Add(new AddShippingMethodPriceRequest { ShippingMethodId = methodId, CurrencyCode = "EUR", Price = 4.95m }).ShippingMethodPrice.Price;
            PaymentGateway gateway = PaymentGatewayService_Accessor.AttachShadow(new PaymentGatewayService()).CreatePaymentGateway(new CreatePaymentGatewayRequest { ShopId = shop.Id, Name = "Cards", Url = "https://pay.north.test", Active = true }).PaymentGateway;
            Console.WriteLine($"Shipping method {methodId} at {shipping:0.00}, payment gateway {gateway.Id} at {gateway.Url}");

            ShoppingCartService_Accessor carts = ShoppingCartService_Accessor.AttachShadow(new ShoppingCartService());
            long cartId = carts.CreateShoppingCart(new CreateShoppingCartRequest { ShopId = shop.Id, CustomerId = customer.Id, CurrencyCode = "EUR" }).ShoppingCart.Id;
            // Two of the small variation and one of the large, so the lines are 2 × 12.50 and 1 ×
            // 18.00.
            List<CartLine> lines = new List<CartLine> { new CartLine { ProductVariationId = small, Quantity = 2 }, new CartLine { ProductVariationId = large, Quantity = 1 } };
            carts.AssociateLineItems(new AssociateLineItemsRequest { ShoppingCartId = cartId, Lines = lines });
            // The shop id is passed beside the request; the total and line prices come back in EUR
            // with names in the shop's locale.
            GetShoppingCartFromIdResponse cart = carts.GetShoppingCartFromId(new GetShoppingCartFromIdRequest { ShoppingCartId = cartId, CurrencyCode = "EUR", LocaleCode = locale.Code }, shop.Id);
            Console.WriteLine($"Cart {cartId}: {cart.Total:0.00} EUR");
            // The type is qualified because the Dal namespace imported above also has a LineItem.
            foreach (Dto.ShoppingCarts.LineItem line in cart.LineItems)
            {
                Console.WriteLine($"  {line.Quantity} x {line.Name}, variation {line.ProductVariationId}, at {line.Price:0.00} = {line.LineTotal:0.00}");
            }

            OrderService_Accessor orders = OrderService_Accessor.AttachShadow(new OrderService());
            // The payment amount is the cart total plus the shipping price: a total of 43.00 with
            // 4.95 shipping gives 47.95.
            Payment card = new Payment { Amount = cart.Total + shipping, PaymentGatewayId = gateway.Id, CardHolderName = "Ann Lee", CardNumber = "4111111111111111" };
            CreateOrderRequest place = new CreateOrderRequest { ShopId = shop.Id, ShoppingCartId = cartId, CurrencyCode = "EUR", ShippingMethodId = methodId, BillingContactId = billingId, ShippingContactId = shippingId, Payments = new List<Payment> { card } };
            Order order = orders.CreateOrder(place).Order;
            Console.WriteLine($"Order {order.Id} {Status(order)}: total {order.Total:0.00} with {order.ShippingTotal:0.00} shipping");
            // ProcessOrder gets only the order id, so the order object held here is not updated;
            // it is reloaded below to show the new status.
            orders.ProcessOrder(new ProcessOrderRequest { OrderId = order.Id });
            order = orders.GetOrderDetailsAdmin(new GetOrderDetailsRequest { ShopId = shop.Id, OrderId = order.Id }).Order;
            Console.WriteLine($"Order {order.Id} processed: {Status(order)}");
        }

        /// <summary>
        /// Creates an active variation with a price in one currency, using two separate services,
        /// and returns the variation id.
        /// </summary>
        private static long Variation(long productId, long currencyId, string sku, decimal price)
        {
            long id = ProductVariationService_Accessor.AttachShadow(new ProductVariationService()).CreateProductVariation(new CreateProductVariationRequest { ProductId = productId, Sku = sku, Active = true }).ProductVariation.Id;
            ProductPriceService_Accessor.AttachShadow(new ProductPriceService()).AddProductPrice(new AddProductPriceRequest { ProductVariationId = id, CurrencyId = currencyId, Price = price });
            return id;
        }

        /// <summary>
        /// Creates a contact of the given type for the customer, with fixed name, email and city,
        /// and returns its id.
        /// </summary>
        private static long Contact(long customerId, ContactType type, string street)
        {
            CreateContactRequest request = new CreateContactRequest { CustomerId = customerId, Type = type, Name = "Ann Lee", Email = "ann@north.test", Street = street, City = "York", CountryCode = "GB" };
            return ContactService_Accessor.AttachShadow(new ContactService()).CreateContact(request).Contact.Id;
        }

        /// <summary>
        /// Opens its own context to turn the order's status id into a name; the id must exist,
        /// because Find returns null for an unknown key and .Name would then throw.
        /// </summary>
        private static string Status(Order order)
        {
            using (AcsContext db = new AcsContext())
            {
                return db.OrderStatuses.Find(order.OrderStatusId).Name;
            }
        }
    }
}
