namespace Telravex.Acs.Services.Messages.DiscountRules
{
    using System.Collections.Generic;
    using Telravex.Acs.Dal;

    public class CreateDiscountRuleRequest
    {
        public long ShopId { get; set; }

        public string Name { get; set; }

        public int MinimumQuantity { get; set; }

        public decimal Percent { get; set; }
    }

    public class CreateDiscountRuleResponse
    {
        public DiscountRule DiscountRule { get; set; }
    }

    public class DeleteDiscountRuleRequest
    {
        public long Id { get; set; }
    }

    public class DeleteDiscountRuleResponse
    {
        public bool Deleted { get; set; }
    }

    public class GetDiscountRuleRequest
    {
        public long Id { get; set; }
    }

    public class GetDiscountRuleResponse
    {
        public DiscountRule DiscountRule { get; set; }
    }

    public class GetDiscountRulesByShopRequest
    {
        public long ShopId { get; set; }
    }

    public class GetDiscountRulesByShopResponse
    {
        public List<DiscountRule> DiscountRules { get; set; }
    }

    public class UpdateDiscountRuleRequest
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public int MinimumQuantity { get; set; }

        public decimal Percent { get; set; }
    }

    public class UpdateDiscountRuleResponse
    {
        public DiscountRule DiscountRule { get; set; }
    }
}
