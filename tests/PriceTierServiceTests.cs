/*
 * Tests price tiers: per-shop rows that give a percentage off from a minimum quantity upward. The
 * constructor inserts one active shop. Each test creates tiers through Create, then reads, lists,
 * updates or deletes them through the service. Failures such as unknown ids, a quantity repeated
 * within a shop, or a quantity below one come back as a validation fault with a single message,
 * which Invalid extracts.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.PriceTier;
    using Xunit;

    public class PriceTierServiceTests : TestDatabase
    {
        private readonly PriceTierService_Accessor tiers = PriceTierService_Accessor.AttachShadow(new PriceTierService());

        private readonly Shop shop;

        public PriceTierServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Active = true });
        }

        [Fact]
        public void CreateAndGetATier()
        {
            // Create returns the stored tier, so its Id is the one later reads use.
            long id = Create(shop.Id, 10, 5m).Id;

            Dal.PriceTier read = tiers.GetPriceTier(new GetPriceTierRequest { Id = id }).PriceTier;
            Assert.Equal(shop.Id, read.ShopId);
            Assert.Equal(10, read.MinimumQuantity);
            Assert.Equal(5m, read.PercentOff);
        }

        [Fact]
        public void GetAllPriceTiersListsTheShopsTiersByMinimumQuantity()
        {
            Shop other = Insert(new Shop { Name = "Other", Active = true });
            Create(shop.Id, 50, 20m);
            Create(shop.Id, 10, 5m);
            Create(other.Id, 20, 10m);

            // Tiers are created as 50 then 10, and the other shop's 20 is left out, so the list
            // must both filter by shop and sort by MinimumQuantity ascending.
            Assert.Equal(new[] { 10, 50 }, tiers.GetAllPriceTiers(new GetAllPriceTiersRequest { ShopId = shop.Id }).PriceTiers.Select(t => t.MinimumQuantity));
        }

        [Fact]
        public void UpdateChangesQuantityAndPercentage()
        {
            long id = Create(shop.Id, 10, 5m).Id;

            // Both fields change in one call; a fractional percentage such as 7.5 is kept exactly.
            tiers.UpdatePriceTier(new UpdatePriceTierRequest { Id = id, MinimumQuantity = 12, PercentOff = 7.5m });

            Dal.PriceTier read = tiers.GetPriceTier(new GetPriceTierRequest { Id = id }).PriceTier;
            Assert.Equal(12, read.MinimumQuantity);
            Assert.Equal(7.5m, read.PercentOff);
        }

        [Fact]
        public void DeleteRemovesTheTier()
        {
            long id = Create(shop.Id, 10, 5m).Id;

            tiers.DeletePriceTier(new DeletePriceTierRequest { Id = id });

            // The shop had only this one tier, so after the delete the list is empty rather than
            // absent.
            Assert.Empty(tiers.GetAllPriceTiers(new GetAllPriceTiersRequest { ShopId = shop.Id }).PriceTiers);
        }

        [Fact]
        public void AnUnknownTierOrShopIsAValidationFaultNamingIt()
        {
            // The message names the missing id, so the test can tell a missing tier from a missing
            // shop.
            Assert.Contains("Price tier 99 not found", Invalid(() => tiers.GetPriceTier(new GetPriceTierRequest { Id = 99 })));
            Assert.Contains("Shop 99 not found", Invalid(() => Create(99, 10, 5m)));
        }

        [Fact]
        public void ASecondTierFromTheSameQuantityIsADuplicate()
        {
            Create(shop.Id, 10, 5m);

            // A second tier at quantity 10 for the same shop is rejected even though its
            // percentage differs.
            Assert.Contains("quantity 10 already", Invalid(() => Create(shop.Id, 10, 8m)));
        }

        [Fact]
        public void AQuantityBelowOneIsAValidationFault()
        {
            // Quantity 0 is refused, and the single message names the MinimumQuantity field.
            Assert.Contains("MinimumQuantity", Invalid(() => Create(shop.Id, 0, 5m)));
        }

        private static string Invalid(System.Action call)
        {
            // Requires exactly one validation message and returns it, so callers can check its
            // wording with Contains.
            return Assert.Single(Assert.Throws<FaultException<ValidationFault>>(call).Detail.Errors);
        }

        private Dal.PriceTier Create(long shopId, int minimumQuantity, decimal percentOff)
        {
            return tiers.CreatePriceTier(new CreatePriceTierRequest { ShopId = shopId, MinimumQuantity = minimumQuantity, PercentOff = percentOff }).PriceTier;
        }
    }
}
