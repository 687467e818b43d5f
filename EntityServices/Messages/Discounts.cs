/*
 * Request and response shapes for discount prices on product variations and for purchase discounts
 * of a shop. Each request pairs with a response that carries the resulting data-access entity or
 * list. Validation lives only in data annotations: [Required] currency codes and [Range] floors of
 * zero on money. These take effect only where a DataAnnotations validator is run on the object.
 * Deletes answer with an empty response.
 */
namespace Telravex.Acs.Services.Messages.Discounts
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    /// <summary>
    /// ProductVariationId has no attribute, so a request that leaves it unset carries 0.
    /// </summary>
    public class CreateDiscountPriceRequest
    {
        public long ProductVariationId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// The range is inclusive, so a Price of 0 passes and -0.01 fails.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }

        /// <summary>
        /// Left unset, StartDate and EndDate hold DateTime.MinValue; no attribute here compares the
        /// two.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class CreateDiscountPriceResponse
    {
        public DiscountPrice DiscountPrice { get; set; }
    }

    public class CreatePurchaseDiscountRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Range(0, double.MaxValue) gives MinimumAmount and Amount only a lower bound; the upper
        /// bound is the largest double.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal MinimumAmount { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Amount { get; set; }

        public bool IsPercentage { get; set; }
    }

    public class CreatePurchaseDiscountResponse
    {
        public PurchaseDiscount PurchaseDiscount { get; set; }
    }

    public class DeletePurchaseDiscountRequest
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// Has no members, so a delete answers with no data.
    /// </summary>
    public class DeletePurchaseDiscountResponse
    {
    }

    public class GetDiscountByDepartmentIdRequest
    {
        public long DepartmentId { get; set; }
    }

    public class GetDiscountByDepartmentIdResponse
    {
        public List<Discount> Discounts { get; set; }
    }

    public class GetDiscountPricesRequest
    {
        public long ProductVariationId { get; set; }
    }

    public class GetDiscountPricesResponse
    {
        public List<DiscountPrice> DiscountPrices { get; set; }
    }

    public class GetPurchaseDiscountByIdRequest
    {
        public long Id { get; set; }
    }

    public class GetPurchaseDiscountByIdResponse
    {
        public PurchaseDiscount PurchaseDiscount { get; set; }
    }

    public class ReadAllPurchaseDiscountsRequest
    {
        public long ShopId { get; set; }
    }

    public class ReadAllPurchaseDiscountsResponse
    {
        public List<PurchaseDiscount> PurchaseDiscounts { get; set; }
    }

    /// <summary>
    /// Unlike the create request, it names the discount price by Id and carries no currency or
    /// variation, so neither can be sent with an update.
    /// </summary>
    public class UpdateDiscountPriceRequest
    {
        public long Id { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Price { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class UpdateDiscountPriceResponse
    {
        public DiscountPrice DiscountPrice { get; set; }
    }

    /// <summary>
    /// Carries the same money fields as creation but no ShopId or CurrencyCode.
    /// </summary>
    public class UpdatePurchaseDiscountRequest
    {
        public long Id { get; set; }

        [Range(0, double.MaxValue)]
        public decimal MinimumAmount { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Amount { get; set; }

        public bool IsPercentage { get; set; }
    }

    public class UpdatePurchaseDiscountResponse
    {
        public PurchaseDiscount PurchaseDiscount { get; set; }
    }
}
