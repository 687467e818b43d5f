namespace Telravex.Acs.Services.Messages.Promotions
{
    public class AppliedPromotion
    {
    }

    public class CreatePromotionPriceRequest
    {
    }

    public class CreatePromotionPriceResponse
    {
    }

    public class CreatePromotionRequest
    {
    }

    public class CreatePromotionResponse
    {
    }

    public class GetPromotionSavingsForOrderRequest
    {
    }

    public class GetPromotionSavingsForOrderRequestWithPromoCode
    {
    }

    public class GetPromotionSavingsForOrderResponse
    {
    }

    public class ReadPromotionByCodeRequest
    {
    }

    public class ReadPromotionByCodeResponse
    {
    }

    public class ReadPromotionRequest
    {
    }

    public class ReadPromotionResponse
    {
    }

    public class ReadPromotionsRequest
    {
    }

    public class ReadPromotionsResponse
    {
    }

    public class SetCustomersForPromotionRequest
    {
    }

    public class SetCustomersForPromotionResponse
    {
    }

    public class SetDepartmentsForPromotionRequest
    {
    }

    public class SetDepartmentsForPromotionResponse
    {
    }

    public class SetManufacturersForPromotionRequest
    {
    }

    public class SetManufacturersForPromotionResponse
    {
    }

    public class SetProductVariationsForPromotionRequest
    {
    }

    public class SetProductVariationsForPromotionResponse
    {
    }

    public class SetProductsForPromotionRequest
    {
    }

    public class SetProductsForPromotionResponse
    {
    }

    public class UpdatePromotionPriceRequest
    {
    }

    public class UpdatePromotionPriceResponse
    {
    }

    public class UpdatePromotionPricesRequest
    {
    }

    public class UpdatePromotionRequest
    {
    }

    public class UpdatePromotionResponse
    {
    }
}
