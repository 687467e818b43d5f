/*
 * Request and response shapes for a shop's manufacturers and their time-bounded discounts.
 * Manufacturers are created per ShopId and then reached by Id, by name within a shop, or through a
 * paged search that returns one page plus the total match count. Discounts hang off ManufacturerId
 * and are reached by their own Id. Unlike the shop-level discount messages, the discount requests
 * here name the currency by CurrencyId and carry no validation attributes.
 */
namespace Telravex.Acs.Services.Messages.Manufacturers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateManufacturerRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// A null or blank name fails, and a 201-character name fails while 200 characters pass.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public bool Active { get; set; }
    }

    public class CreateManufacturerResponse
    {
        public Manufacturer Manufacturer { get; set; }
    }

    public class ManufacturerCreateDiscountRequest
    {
        public long ManufacturerId { get; set; }

        /// <summary>
        /// CurrencyId, Amount and the dates carry no attributes, so a negative Amount or an unset
        /// CurrencyId of 0 passes validation.
        /// </summary>
        public long CurrencyId { get; set; }

        public decimal Amount { get; set; }

        /// <summary>Whether Amount is a percentage off rather than an amount off.</summary>
        public bool IsPercentage { get; set; }

        /// <summary>
        /// Left unset, StartDate and EndDate hold DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class ManufacturerCreateDiscountResponse
    {
        public ManufacturerDiscount Discount { get; set; }
    }

    public class ManufacturerDeleteDiscountRequest
    {
        public long Id { get; set; }
    }

    public class ManufacturerDeleteDiscountResponse
    {
    }

    public class ManufacturerGetDiscountByIdRequest
    {
        public long Id { get; set; }
    }

    public class ManufacturerGetDiscountByIdResponse
    {
        public ManufacturerDiscount Discount { get; set; }
    }

    /// <summary>
    /// Shaped like ManufacturerReadAllRequest, and its response likewise matches
    /// ManufacturerReadAllResponse; only the type names tell the two operations apart.
    /// </summary>
    public class ManufacturerReadAllActiveRequest
    {
        public long ShopId { get; set; }
    }

    public class ManufacturerReadAllActiveResponse
    {
        public List<Manufacturer> Manufacturers { get; set; }
    }

    public class ManufacturerReadAllDiscountsRequest
    {
        public long ManufacturerId { get; set; }
    }

    public class ManufacturerReadAllDiscountsResponse
    {
        public List<ManufacturerDiscount> Discounts { get; set; }
    }

    public class ManufacturerReadAllRequest
    {
        public long ShopId { get; set; }
    }

    public class ManufacturerReadAllResponse
    {
        public List<Manufacturer> Manufacturers { get; set; }
    }

    public class ManufacturerReadByIdRequest
    {
        public long Id { get; set; }
    }

    public class ManufacturerReadByIdResponse
    {
        public Manufacturer Manufacturer { get; set; }
    }

    public class ManufacturerReadByNameRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }
    }

    public class ManufacturerReadByNameResponse
    {
        public Manufacturer Manufacturer { get; set; }
    }

    public class ManufacturerReadPagedBySearchRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string SearchTerm { get; set; }

        /// <summary>The page to answer, counted from 0.</summary>
        [Range(0, int.MaxValue)]
        public int PageIndex { get; set; }

        /// <summary>
        /// A PageSize of 0 fails. With PageSize 20, PageIndex 0 asks for matches 1 to 20 and
        /// PageIndex 2 for matches 41 to 60.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int PageSize { get; set; }
    }

    public class ManufacturerReadPagedBySearchResponse
    {
        /// <summary>The manufacturers on the page asked for.</summary>
        public List<Manufacturer> Manufacturers { get; set; }

        /// <summary>How many manufacturers match the term over all pages.</summary>
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// Mirrors ManufacturerCreateDiscountRequest with Id in place of ManufacturerId, so the
    /// discount's manufacturer is not part of an update.
    /// </summary>
    public class ManufacturerUpdateDiscountRequest
    {
        public long Id { get; set; }

        public long CurrencyId { get; set; }

        public decimal Amount { get; set; }

        /// <summary>Whether Amount is a percentage off rather than an amount off.</summary>
        public bool IsPercentage { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class ManufacturerUpdateDiscountResponse
    {
        public ManufacturerDiscount Discount { get; set; }
    }

    /// <summary>
    /// Carries only the Id and no value for Active, unlike UpdateManufacturerRequest.
    /// </summary>
    public class ToggleActiveManufacturerRequest
    {
        public long Id { get; set; }
    }

    public class ToggleActiveManufacturerResponse
    {
        public Manufacturer Manufacturer { get; set; }
    }

    /// <summary>
    /// Name is checked as on creation. ShopId is absent, so the request has no way to name another
    /// shop.
    /// </summary>
    public class UpdateManufacturerRequest
    {
        public long Id { get; set; }

        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public bool Active { get; set; }
    }

    public class UpdateManufacturerResponse
    {
        public Manufacturer Manufacturer { get; set; }
    }
}
