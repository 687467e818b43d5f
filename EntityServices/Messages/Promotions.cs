/*
 * Request and response shapes for promotions: creating and editing a promotion and its
 * per-currency amounts, scoping it to customers, departments, manufacturers, variations or
 * products, and computing the savings on an order. Each Set…ForPromotionRequest sends one id list
 * for a promotion, and its response carries a list under the same name. An order travels as
 * GetPromotionSavingsForOrderRequest, holding PromotionOrderLine rows in one currency, and the
 * savings come back as AppliedPromotion rows. Limits come from DataAnnotations attributes and
 * apply only when the object is validated.
 */
namespace Telravex.Acs.Services.Messages.Promotions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    /// <summary>A promotion applied to an order: which one, its code and what it saves.</summary>
    public class AppliedPromotion
    {
        public long PromotionId { get; set; }

        public string Code { get; set; }

        public decimal Saving { get; set; }
    }

    public class CreatePromotionPriceRequest
    {
        public long PromotionId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// With double bounds, Range converts the decimal to double for the comparison. An amount
        /// of 0 passes and any negative amount fails.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Amount { get; set; }
    }

    public class CreatePromotionPriceResponse
    {
        public PromotionPrice PromotionPrice { get; set; }
    }

    public class CreatePromotionRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// The name must be non-blank and at most 200 characters. StringLength counts characters,
        /// not bytes.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        /// <summary>The code that customers enter; none for a promotion that applies without one.</summary>
        [StringLength(50)]
        public string Code { get; set; }

        /// <summary>
        /// When unset, both dates hold DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool Active { get; set; }

        public bool IsPercentage { get; set; }
    }

    public class CreatePromotionResponse
    {
        public Promotion Promotion { get; set; }
    }

    /// <summary>One line of an order: a quantity of a variation at a unit price.</summary>
    public class PromotionOrderLine
    {
        public long ProductVariationId { get; set; }

        /// <summary>
        /// Quantity times UnitPrice gives the line's value: 3 at 4.50 is 13.50 in the request's
        /// currency.
        /// </summary>
        public int Quantity { get; set; }

        public decimal UnitPrice { get; set; }
    }

    /// <summary>The lines of an order of a shop's customer (0 for none), with its prices in a currency.</summary>
    public class GetPromotionSavingsForOrderRequest
    {
        public long ShopId { get; set; }

        public long CustomerId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// [Required] rejects only a null list, so an order with no lines passes validation.
        /// </summary>
        [Required]
        public List<PromotionOrderLine> Lines { get; set; }
    }

    /// <summary>The order as GetPromotionSavingsForOrderRequest, with the code of the one promotion to apply.</summary>
    public class GetPromotionSavingsForOrderRequestWithPromoCode : GetPromotionSavingsForOrderRequest
    {
        /// <summary>
        /// Must be non-blank, but it has no length cap, unlike the 50-character Code of
        /// CreatePromotionRequest.
        /// </summary>
        [Required]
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

        [Required]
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

        [Required]
        public List<long> CustomerIds { get; set; }
    }

    public class SetCustomersForPromotionResponse
    {
        public List<long> CustomerIds { get; set; }
    }

    public class SetDepartmentsForPromotionRequest
    {
        public long PromotionId { get; set; }

        [Required]
        public List<long> DepartmentIds { get; set; }
    }

    public class SetDepartmentsForPromotionResponse
    {
        public List<long> DepartmentIds { get; set; }
    }

    public class SetManufacturersForPromotionRequest
    {
        public long PromotionId { get; set; }

        [Required]
        public List<long> ManufacturerIds { get; set; }
    }

    public class SetManufacturersForPromotionResponse
    {
        public List<long> ManufacturerIds { get; set; }
    }

    public class SetProductVariationsForPromotionRequest
    {
        public long PromotionId { get; set; }

        [Required]
        public List<long> ProductVariationIds { get; set; }
    }

    public class SetProductVariationsForPromotionResponse
    {
        public List<long> ProductVariationIds { get; set; }
    }

    public class SetProductsForPromotionRequest
    {
        public long PromotionId { get; set; }

        [Required]
        public List<long> ProductIds { get; set; }
    }

    public class SetProductsForPromotionResponse
    {
        public List<long> ProductIds { get; set; }
    }

    public class UpdatePromotionPriceRequest
    {
        public long Id { get; set; }

        /// <summary>
        /// As in CreatePromotionPriceRequest, 0 is allowed and negatives fail.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Amount { get; set; }
    }

    public class UpdatePromotionPriceResponse
    {
        public PromotionPrice PromotionPrice { get; set; }
    }

    /// <summary>Sets the amounts of a promotion in each currency given, adding the prices it lacks.</summary>
    public class UpdatePromotionPricesRequest
    {
        /// <summary>
        /// The Amounts dictionary gets no Range check on its values, unlike
        /// UpdatePromotionPriceRequest.Amount. With the default comparer its currency keys are
        /// case-sensitive, so USD and usd are two entries.
        /// </summary>
        public long PromotionId { get; set; }

        /// <summary>The amount for each currency code.</summary>
        [Required]
        public Dictionary<string, decimal> Amounts { get; set; }
    }

    /// <summary>The new values of the promotion of the id; its shop stays.</summary>
    public class UpdatePromotionRequest : CreatePromotionRequest
    {
        /// <summary>
        /// Inherits ShopId, Name, Code, the dates and the flags, with their 200- and 50-character
        /// limits, from CreatePromotionRequest, and adds only the id.
        /// </summary>
        public long Id { get; set; }
    }

    public class UpdatePromotionResponse
    {
        public Promotion Promotion { get; set; }
    }
}
