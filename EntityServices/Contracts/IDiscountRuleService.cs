/*
 * Declares the discount rule operations as a contract: create, update, delete, a single read and a
 * read scoped by shop.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.DiscountRules;

    /// <summary>The operations of the DiscountRuleService.</summary>
    public interface IDiscountRuleService
    {
        CreateDiscountRuleResponse CreateDiscountRule(CreateDiscountRuleRequest request);

        UpdateDiscountRuleResponse UpdateDiscountRule(UpdateDiscountRuleRequest request);

        DeleteDiscountRuleResponse DeleteDiscountRule(DeleteDiscountRuleRequest request);

        GetDiscountRuleResponse GetDiscountRule(GetDiscountRuleRequest request);

        /// <summary>
        /// The list read is scoped by shop through GetDiscountRulesByShopRequest, and this
        /// interface offers no unscoped list.
        /// </summary>
        GetDiscountRulesByShopResponse GetDiscountRulesByShop(GetDiscountRulesByShopRequest request);
    }
}
