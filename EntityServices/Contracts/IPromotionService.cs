/*
 * Declares the promotion operations as a contract. It covers promotions and their prices, setting
 * which departments, customers, products, manufacturers and product variations a promotion applies
 * to, list, single and code reads, and savings for an order with and without a promo code.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Promotions;

    /// <summary>The operations of the PromotionService.</summary>
    public interface IPromotionService
    {
        CreatePromotionResponse CreatePromotion(CreatePromotionRequest request);

        CreatePromotionPriceResponse CreatePromotionPrice(CreatePromotionPriceRequest request);

        UpdatePromotionResponse UpdatePromotion(UpdatePromotionRequest request);

        UpdatePromotionPriceResponse UpdatePromotionPrice(UpdatePromotionPriceRequest request);

        /// <summary>
        /// The bulk price update returns void, unlike the single UpdatePromotionPrice above, so a
        /// caller gets no response object back.
        /// </summary>
        void UpdatePromotionPrices(UpdatePromotionPricesRequest request);

        /// <summary>
        /// Five Set methods follow, one for each target kind, each with its own request and
        /// response pair.
        /// </summary>
        SetDepartmentsForPromotionResponse SetDepartmentsForPromotion(SetDepartmentsForPromotionRequest request);

        SetCustomersForPromotionResponse SetCustomersForPromotion(SetCustomersForPromotionRequest request);

        SetProductsForPromotionResponse SetProductsForPromotion(SetProductsForPromotionRequest request);

        SetManufacturersForPromotionResponse SetManufacturersForPromotion(SetManufacturersForPromotionRequest request);

        SetProductVariationsForPromotionResponse SetProductVariationsForPromotion(SetProductVariationsForPromotionRequest request);

        ReadPromotionsResponse ReadPromotions(ReadPromotionsRequest request);

        ReadPromotionResponse ReadPromotion(ReadPromotionRequest request);

        /// <summary>
        /// Both savings methods return GetPromotionSavingsForOrderResponse, and the promo code
        /// request puts WithPromoCode after Request in its type name.
        /// </summary>
        GetPromotionSavingsForOrderResponse GetPromotionSavingsForOrder(GetPromotionSavingsForOrderRequest request);

        GetPromotionSavingsForOrderResponse GetPromotionSavingsForOrderWithPromoCode(GetPromotionSavingsForOrderRequestWithPromoCode request);

        /// <summary>
        /// The lookup by code has its own message pair, apart from the promo code savings request.
        /// </summary>
        ReadPromotionByCodeResponse ReadPromotionByCode(ReadPromotionByCodeRequest request);
    }
}
