/*
 * Tests shipping methods: create, update, read and delete, the listings filtered by shop, carrier,
 * currency and active flag, the eShip rate and label calls, and the faults for missing rows.
 * Carrier and Create are internal static so other test classes can build carriers and methods.
 * Because they are static, they make their own service instances instead of using the field. Seed
 * lays down three methods across two carriers, with different currencies and active flags, for the
 * listing test.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Carriers;
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;
    using Telravex.Acs.Services.Messages.ShippingMethods;
    using Xunit;

    public class ShippingMethodServiceTests : TestDatabase
    {
        private readonly ShippingMethodService_Accessor methods = ShippingMethodService_Accessor.AttachShadow(new ShippingMethodService());
        private readonly long shopId;
        /// <summary>
        /// Two carriers in the same shop, so a method can be moved between them.
        /// </summary>
        private readonly long post;
        private readonly long air;

        public ShippingMethodServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
            post = Carrier(shopId, "Post");
            air = Carrier(shopId, "Air");
        }

        [Fact]
        public void CreateUpdateReadAndDelete()
        {
            long id = Create(post, "Ground", 5, true).Id;

            // Neither the create nor the update request carries a ShopId, yet ShopId reads back as
            // the shop, so it follows from the carrier.
            methods.Update(new UpdateShippingMethodRequest { Id = id, CarrierId = air, Name = "Express", DeliveryDays = 1 });
            ShippingMethod read = methods.Read(new GetShippingMethodRequest { Id = id }).ShippingMethod;
            Assert.Equal(new object[] { shopId, air, "Express", 1 }, new object[] { read.ShopId, read.CarrierId, read.Name, read.DeliveryDays });

            methods.Delete(new DeleteShippingMethodRequest { Id = id });
            AssertFault(ShippingMethodFault.FaultDetail.ShippingMethodNotFound, () => methods.Read(new GetShippingMethodRequest { Id = id }));
            // Carrier 99 doesn't exist, so creating a method under it fails with CarrierNotFound.
            AssertFault(ShippingMethodFault.FaultDetail.CarrierNotFound, () => Create(99, "Ground", 5, true));
        }

        [Fact]
        public void ReadsAndEShipRates()
        {
            Seed();

            // Trace against Seed: the shop listing gives all three methods in name order, and
            // carrier post has Ground and Slow. Active with EUR leaves only Ground, because Slow
            // is inactive and Express has no EUR price. Carrier air with USD gives Express.
            Assert.Equal(new[] { "Express", "Ground", "Slow" }, methods.ReadByShop(new GetShippingMethodsByShopRequest { ShopId = shopId }).ShippingMethods.Select(m => m.Name));
            Assert.Equal(new[] { "Ground", "Slow" }, methods.ReadByCarrier(new GetShippingMethodsByCarrierRequest { CarrierId = post }).ShippingMethods.Select(m => m.Name));
            Assert.Equal(new[] { "Ground" }, methods.ReadActiveByShopAndCurrency(new GetActiveShippingMethodsByShopAndCurrencyRequest { ShopId = shopId, CurrencyCode = "EUR" }).ShippingMethods.Select(m => m.Name));
            Assert.Equal(new[] { "Express" }, methods.ReadActiveByCarrierAndCurrency(new GetActiveShippingMethodsByCarrierAndCurrencyRequest { CarrierId = air, CurrencyCode = "USD" }).ShippingMethods.Select(m => m.Name));

            // For a weight of 2, the eShip call is expected to return two prices, 21 and then 9.8.
            Assert.Equal(new[] { 21m, 9.8m }, methods.ReadActiveShippingMethodsByShopWitheShip(new GetActiveShippingMethodsByShopWitheShipRequest { ShopId = shopId, CurrencyCode = "EUR", Weight = 2m }).ShippingMethodPrices.Select(p => p.Price));
        }

        [Fact]
        public void EShipLabelsAreMadeSavedAndRead()
        {
            long shipmentId = Insert(new Shipment { ShippingMethodId = Create(post, "Ground", 5, true).Id, ShipFrom = "A", ShipTo = "B" }).Id;

            // One label is made for the shipment, and its text carries the tracking number and the
            // shipment's from and to values, each on its own line.
            ShipLabel label = Assert.Single(methods.GetShippingLabelFromeShip(new GeteShipLabelsByShipmentFromeShipRequest { ShipmentId = shipmentId }).ShipLabels);
            Assert.Contains("Tracking: " + label.TrackingNumber + "\nFrom: A\nTo: B", label.Label);

            // Saving and then reading back returns the same label text; an unknown shipment gives
            // ShipmentNotFound.
            methods.SaveShippingLabelsByShipment(new SaveShipLabelsByShipmentRequest { ShipmentId = shipmentId, ShipLabels = new[] { label }.ToList() });
            Assert.Equal(label.Label, Assert.Single(methods.GetShippingLabelsByShipment(new GetShipLabelsByShipmentRequest { ShipmentId = shipmentId }).ShipLabels).Label);
            AssertFault(ShippingMethodFault.FaultDetail.ShipmentNotFound, () => methods.GetShippingLabelsByShipment(new GetShipLabelsByShipmentRequest { ShipmentId = 99 }));
        }

        private static void AssertFault(ShippingMethodFault.FaultDetail detail, System.Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<ShippingMethodFault>>(call).Detail.Error);
        }

        private void Seed()
        {
            Insert(new Currency { Code = "EUR" });
            Insert(new Currency { Code = "USD" });
            Price(Create(post, "Ground", 5, true).Id, "EUR", "USD");
            Price(Create(air, "Express", 1, true).Id, "USD");
            Price(Create(post, "Slow", 9, false).Id, "EUR");
        }

        /// <summary>
        /// Adds one price row per currency code; Price is not set, so each row keeps the property's
        /// default.
        /// </summary>
        private static void Price(long methodId, params string[] codes)
        {
            foreach (string code in codes)
            {
                ShippingMethodPriceService_Accessor.AttachShadow(new ShippingMethodPriceService()).Add(new AddShippingMethodPriceRequest { ShippingMethodId = methodId, CurrencyCode = code });
            }
        }

        /// <summary>
        /// Creates an active carrier and returns only its Id.
        /// </summary>
        internal static long Carrier(long shopId, string name)
        {
            return CarrierService_Accessor.AttachShadow(new CarrierService()).CreateCarrier(new CreateCarrierRequest { ShopId = shopId, Name = name, Active = true }).Carrier.Id;
        }

        internal static ShippingMethod Create(long carrierId, string name, int days, bool active)
        {
            return ShippingMethodService_Accessor.AttachShadow(new ShippingMethodService()).Create(new CreateShippingMethodRequest { CarrierId = carrierId, Name = name, DeliveryDays = days, Active = active }).ShippingMethod;
        }
    }
}
