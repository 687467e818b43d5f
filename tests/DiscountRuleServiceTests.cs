/*
 * Exercises the discount rule service for one seeded shop through a full create, update, read and
 * delete cycle of a single rule, ending with the message given for a missing rule.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.DiscountRules;
    using Xunit;

    public class DiscountRuleServiceTests : TestDatabase
    {
        private readonly DiscountRuleService_Accessor service = DiscountRuleService_Accessor.AttachShadow(new DiscountRuleService());
        private readonly long shopId;

        public DiscountRuleServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
        }

        [Fact]
        public void RulesCreatedUpdatedReadDeleted()
        {
            long id = service.CreateDiscountRule(new CreateDiscountRuleRequest { ShopId = shopId, Name = "Ten", MinimumQuantity = 10 }).DiscountRule.Id;
            // The update sends no MinimumQuantity, so the read expects 0 instead of the 10 set on
            // create. The update therefore overwrites that field rather than keeping it.
            service.UpdateDiscountRule(new UpdateDiscountRuleRequest { Id = id, Name = "Big", MinimumOrderTotal = 500m });
            DiscountRule read = service.GetDiscountRule(new GetDiscountRuleRequest { Id = id }).DiscountRule;
            Assert.Equal(new object[] { "Big", 0, 500m }, new object[] { read.Name, read.MinimumQuantity, read.MinimumOrderTotal });
            // The shop's list holds just this one rule.
            Assert.Single(service.GetDiscountRulesByShop(new GetDiscountRulesByShopRequest { ShopId = shopId }).DiscountRules);

            service.DeleteDiscountRule(new DeleteDiscountRuleRequest { Id = id });
            // Reading the deleted rule gives a ValidationFault with a single fixed message.
            Assert.Equal("Discount rule not found.", Assert.Throws<FaultException<ValidationFault>>(() => service.GetDiscountRule(new GetDiscountRuleRequest { Id = id })).Detail.Errors.Single());
        }
    }
}
