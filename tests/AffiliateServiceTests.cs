/*
 * Exercises the affiliate service for one seeded shop: create, read by id and by code, update,
 * delete, a search across name, code and email, and the faults for duplicate and unknown codes.
 * Affiliates made by Create go through the service with Active set to true. Rows for other shops
 * or tables are inserted straight into the database. Refusals come back as a FaultException of
 * AffiliateFault, whose detail carries the expected code.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Affiliates;
    using Xunit;

    public class AffiliateServiceTests : TestDatabase
    {
        private readonly AffiliateService_Accessor service = AffiliateService_Accessor.AttachShadow(new AffiliateService());
        private readonly long shopId;

        public AffiliateServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
        }

        [Fact]
        public void CreateReadUpdateAndDelete()
        {
            long id = Create("Blog", "B1").Id;
            // A price row tied to the affiliate is inserted so the check at the end can show that
            // deleting the affiliate also removes its prices.
            Insert(new AffiliatePrice { AffiliateId = id });
            Assert.Equal(id, service.ReadAffiliateByCode(new ReadAffiliateByCodeRequest { ShopId = shopId, Code = "B1" }).Affiliate.Id);

            // Active is left at its default false in this request, so the read below expects false
            // even though Create set it to true.
            service.UpdateAffiliate(new UpdateAffiliateRequest { Id = id, Name = "News", Code = "N1", Email = "n@x" });
            Affiliate read = service.ReadAffiliate(new ReadAffiliateRequest { Id = id }).Affiliate;
            Assert.Equal(new object[] { "News", "N1", "n@x", false }, new object[] { read.Name, read.Code, read.Email, read.Active });

            Assert.True(service.DeleteAffiliate(new DeleteAffiliateRequest { Id = id }).Deleted);
            AssertFault(AffiliateFault.Detail.AffiliateNotFound, () => service.ReadAffiliate(new ReadAffiliateRequest { Id = id }));
            // A fresh context reads the price table directly to confirm that the delete left no
            // price row behind.
            using (AcsContext db = new AcsContext())
            {
                Assert.Empty(db.AffiliatePrices);
            }
        }

        [Fact]
        public void SearchMatchesNameCodeOrEmailInTheShop()
        {
            Create("Zeta", "Z1", "a@deals");
            Create("Deals", "D1");
            Create("Alpha", "DEALS2");
            Create("Other", "O1");
            // The same name under a different shop id must not appear in this shop's results.
            Insert(new Affiliate { ShopId = shopId + 1, Name = "Deals" });

            ReadAffiliateBySearchTermResponse found = service.ReadAffiliatesBySearchTerm(new ReadAffiliateBySearchTermRequest { ShopId = shopId, SearchTerm = "deals" });
            // Zeta matches by its email a@deals, Deals by its name, and Alpha by its code DEALS2
            // despite the case difference, while Other is left out. They are expected in name
            // order, the reverse of their creation order.
            Assert.Equal(new[] { "Alpha", "Deals", "Zeta" }, found.Affiliates.Select(a => a.Name));
        }

        [Fact]
        public void ADuplicateOrUnknownCodeGivesItsFault()
        {
            Create("Blog", "B1");
            long otherId = Create("News", "N1").Id;

            // B1 is already taken by Blog, so both creating it again and renaming News to it give
            // DuplicateAffiliateCode.
            AssertFault(AffiliateFault.Detail.DuplicateAffiliateCode, () => Create("B", "B1"));
            AssertFault(AffiliateFault.Detail.DuplicateAffiliateCode, () => service.UpdateAffiliate(new UpdateAffiliateRequest { Id = otherId, Name = "N", Code = "B1" }));
            AssertFault(AffiliateFault.Detail.AffiliateNotFound, () => service.ReadAffiliateByCode(new ReadAffiliateByCodeRequest { ShopId = shopId, Code = "X" }));
        }

        private static void AssertFault(AffiliateFault.Detail detail, System.Action call)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<AffiliateFault>>(call).Detail.Error);
        }

        private Affiliate Create(string name, string code, string email = null)
        {
            return service.CreateAffiliate(new CreateAffiliateRequest { ShopId = shopId, Name = name, Code = code, Email = email, Active = true }).Affiliate;
        }
    }
}
