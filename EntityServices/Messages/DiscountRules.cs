namespace Telravex.Acs.Services.Messages.DiscountRules
{
    public class CreateDiscountRuleRequest
    {
    }

    public class CreateDiscountRuleResponse
    {
    }

    public class DeleteDiscountRuleRequest
    {
    }

    public class DeleteDiscountRuleResponse
    {
    }

    public class GetDiscountRuleRequest
    {
    }

    public class GetDiscountRuleResponse
    {
    }

    public class GetDiscountRulesByShopRequest
    {
    }

    public class GetDiscountRulesByShopResponse
    {
    }

    public class UpdateDiscountRuleRequest
    {
    }

    public class UpdateDiscountRuleResponse
    {
    }
}
