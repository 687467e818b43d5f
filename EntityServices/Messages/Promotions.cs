namespace Telravex.Acs.Services.Messages.Promotions
{
    using System;
    using System.Collections.Generic;
    using Telravex.Acs.Dal;

    /// <summary>A promotion applied to a cart: which one, its code and what it saves.</summary>
    public class AppliedPromotion
    {
        public long PromotionId { get; set; }

        public string Code { get; set; }

        public decimal Saving { get; set; }
    }

    public class CreatePromotionPriceRequest
    {
        public long PromotionId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Amount { get; set; }
    }

    public class CreatePromotionPriceResponse
    {
        public PromotionPrice PromotionPrice { get; set; }
    }

    public class CreatePromotionRequest
    {
        public long ShopId { get; set; }

        public string Code { get; set; }

        public decimal Percent { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class CreatePromotionResponse
    {
        public Promotion Promotion { get; set; }
    }

    /// <summary>The savings of the promotions that apply to a customer's cart, in a currency.</summary>
    public class GetPromotionSavingsForOrderRequest
    {
        public long ShoppingCartId { get; set; }

        public long CustomerId { get; set; }

        public string CurrencyCode { get; set; }
    }

    /// <summary>The savings for a cart as GetPromotionSavingsForOrderRequest, with the promotion of a code.</summary>
    public class GetPromotionSavingsForOrderRequestWithPromoCode
    {
        public long ShoppingCartId { get; set; }

        public long CustomerId { get; set; }

        public string CurrencyCode { get; set; }

        public string PromoCode { get; set; }
    }

    public class GetPromotionSavingsForOrderResponse
    {
        public List<AppliedPromotion> AppliedPromotions { get; set; }

        public decimal TotalSaving { get; set; }
    }

    public class ReadPromotionByCodeRequest
    {
        public long ShopId { get; set; }

        public string Code { get; set; }
    }

    public class ReadPromotionByCodeResponse
    {
        public Promotion Promotion { get; set; }
    }

    public class ReadPromotionRequest
    {
        public long Id { get; set; }
    }

    public class ReadPromotionResponse
    {
        public Promotion Promotion { get; set; }
    }

    public class ReadPromotionsRequest
    {
        public long ShopId { get; set; }
    }

    public class ReadPromotionsResponse
    {
        public List<Promotion> Promotions { get; set; }
    }

    public class SetCustomersForPromotionRequest
    {
        public long PromotionId { get; set; }

        public List<long> CustomerIds { get; set; }
    }

    public class SetCustomersForPromotionResponse
    {
        public List<long> CustomerIds { get; set; }
    }

    public class SetDepartmentsForPromotionRequest
    {
        public long PromotionId { get; set; }

        public List<long> DepartmentIds { get; set; }
    }

    public class SetDepartmentsForPromotionResponse
    {
        public List<long> DepartmentIds { get; set; }
    }

    public class SetManufacturersForPromotionRequest
    {
        public long PromotionId { get; set; }

        public List<long> ManufacturerIds { get; set; }
    }

    public class SetManufacturersForPromotionResponse
    {
        public List<long> ManufacturerIds { get; set; }
    }

    public class SetProductVariationsForPromotionRequest
    {
        public long PromotionId { get; set; }

        public List<long> ProductVariationIds { get; set; }
    }

    public class SetProductVariationsForPromotionResponse
    {
        public List<long> ProductVariationIds { get; set; }
    }

    public class SetProductsForPromotionRequest
    {
        public long PromotionId { get; set; }

        public List<long> ProductIds { get; set; }
    }

    public class SetProductsForPromotionResponse
    {
        public List<long> ProductIds { get; set; }
    }

    public class UpdatePromotionPriceRequest
    {
        public long Id { get; set; }

        public decimal Amount { get; set; }
    }

    public class UpdatePromotionPriceResponse
    {
        public PromotionPrice PromotionPrice { get; set; }
    }

    /// <summary>Sets the amounts of a promotion in each currency given.</summary>
    public class UpdatePromotionPricesRequest
    {
        public long PromotionId { get; set; }

        public List<PromotionPrice> PromotionPrices { get; set; }
    }

    public class UpdatePromotionRequest
    {
        public long Id { get; set; }

        public string Code { get; set; }

        public decimal Percent { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class UpdatePromotionResponse
    {
        public Promotion Promotion { get; set; }
    }
}
