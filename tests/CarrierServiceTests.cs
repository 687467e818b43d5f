/*
 * Exercises the carrier service for one seeded shop: create, update and get, listing all or only
 * active carriers, and delete with its rules. The delete test borrows
 * ShippingMethodServiceTests.Create to attach a shipping method, so that one carrier counts as in
 * use. Business refusals arrive as a CarrierFault with a detail code, while a missing name yields
 * a ValidationFault instead.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Carriers;
    using Xunit;

    public class CarrierServiceTests : TestDatabase
    {
        private readonly CarrierService_Accessor carriers = CarrierService_Accessor.AttachShadow(new CarrierService());
        private readonly long shopId;

        public CarrierServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
        }

        [Fact]
        public void CreateUpdateAndGetCarrier()
        {
            long id = Create("Post", true).Id;

            carriers.UpdateCarrier(new UpdateCarrierRequest { Id = id, Name = "Parcel Post", TrackingUrl = "http://t", Active = false });

            Carrier read = carriers.GetCarrier(new GetCarrierRequest { Id = id }).Carrier;
            // The update request carries no shop id, so the expected shopId shows that the update
            // keeps the carrier's shop.
            Assert.Equal(new object[] { shopId, "Parcel Post", "http://t", false }, new object[] { read.ShopId, read.Name, read.TrackingUrl, read.Active });
        }

        [Fact]
        public void ReadAllAndActiveByShop()
        {
            Create("Courier", false);
            Create("Air", true);

            // Air is listed before Courier although Courier was created first. ReadActiveByShop
            // drops the inactive Courier.
            Assert.Equal(new[] { "Air", "Courier" }, carriers.GetCarriersByShop(new GetCarriersRequest { ShopId = shopId }).Carriers.Select(c => c.Name));
            Assert.Equal(new[] { "Air" }, carriers.ReadActiveByShop(new GetCarriersRequest { ShopId = shopId }).Carriers.Select(c => c.Name));
        }

        [Fact]
        public void DeleteAndTheRules()
        {
            long used = Create("Used", true).Id;
            long free = Create("Free", true).Id;
            // A shipping method under Used makes it in use; Free has none, so only Free can be
            // deleted.
            ShippingMethodServiceTests.Create(used, "Ground", 5, true);

            AssertFault(CarrierFault.FaultDetail.CarrierInUse, () => carriers.DeleteCarrier(new DeleteCarrierRequest { Id = used }));
            carriers.DeleteCarrier(new DeleteCarrierRequest { Id = free });
            AssertFault(CarrierFault.FaultDetail.CarrierNotFound, () => carriers.GetCarrier(new GetCarrierRequest { Id = free }));
            // Used still exists after its refused delete, so its name stays taken whatever the
            // Active flag.
            AssertFault(CarrierFault.FaultDetail.DuplicateCarrierName, () => Create("Used", false));
            // A null name gives exactly one validation error, and its text names the Name field.
            Assert.Contains("Name", Assert.Single(Assert.Throws<FaultException<ValidationFault>>(() => Create(null, true)).Detail.Errors));
        }

        private static void AssertFault(CarrierFault.FaultDetail detail, System.Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<CarrierFault>>(call).Detail.Error);
        }

        private Carrier Create(string name, bool active)
        {
            return carriers.CreateCarrier(new CreateCarrierRequest { ShopId = shopId, Name = name, Active = active }).Carrier;
        }
    }
}
