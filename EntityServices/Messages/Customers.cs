/*
 * Request and response shapes for creating, reading, searching, updating and deleting customers
 * and their discounts. CustomerDetails carries the fields that create and update share, so both
 * check the same required names and email. DiscountTerms likewise serves the create and update of
 * customer discounts here and of customer group discounts.
 */
namespace Telravex.Acs.Services.Messages.Customers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateCustomerDiscountRequest : DiscountTerms
    {
        public long CustomerId { get; set; }
    }

    public class CreateCustomerDiscountResponse
    {
        public CustomerDiscount CustomerDiscount { get; set; }
    }

    /// <summary>
    /// Validating this request also covers the inherited CustomerDetails fields.
    /// </summary>
    public class CreateCustomerRequest : CustomerDetails
    {
        public long ShopId { get; set; }
    }

    public class CreateCustomerResponse
    {
        public Customer Customer { get; set; }
    }

    /// <summary>The name, e-mail and company of a customer.</summary>
    public class CustomerDetails
    {
        /// <summary>
        /// Required rejects null, empty or whitespace-only values here and on LastName and Email;
        /// Company is optional.
        /// </summary>
        [Required]
        public string FirstName { get; set; }

        [Required]
        public string LastName { get; set; }

        /// <summary>Unique among the customers of the shop.</summary>
        [Required]
        public string Email { get; set; }

        public string Company { get; set; }
    }

    /// <summary>The terms of a customer or customer group discount: an amount or percentage off, in one currency, over a date range.</summary>
    public class DiscountTerms
    {
        public long CurrencyId { get; set; }

        /// <summary>
        /// No attribute guards any DiscountTerms field, so a negative Amount, a percentage above
        /// 100 or an EndDate before StartDate all pass DataAnnotations validation.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>Whether Amount is a percentage off rather than an amount off.</summary>
        public bool IsPercentage { get; set; }

        /// <summary>
        /// Left unset, StartDate and EndDate hold DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class DeleteCustomerDiscountRequest
    {
        public long Id { get; set; }
    }

    public class DeleteCustomerDiscountResponse
    {
    }

    public class DeleteCustomerRequest
    {
        public long Id { get; set; }
    }

    public class DeleteCustomerResponse
    {
    }

    public class GetAllCustomerDiscountsRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetAllCustomerDiscountsResponse
    {
        public List<CustomerDiscount> CustomerDiscounts { get; set; }
    }

    public class GetCustomerByIdRequest
    {
        public long Id { get; set; }
    }

    public class GetCustomerByIdResponse
    {
        public Customer Customer { get; set; }
    }

    public class GetCustomerDiscountByIdRequest
    {
        public long Id { get; set; }
    }

    public class GetCustomerDiscountByIdResponse
    {
        public CustomerDiscount CustomerDiscount { get; set; }
    }

    /// <summary>The customers of the shop whose name or email holds the search term.</summary>
    public class GetCustomersBySearchRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// Not marked Required, unlike the affiliate search term, so a null or empty term passes
        /// validation.
        /// </summary>
        public string SearchTerm { get; set; }
    }

    public class GetCustomersBySearchResponse
    {
        public List<Customer> Customers { get; set; }
    }

    /// <summary>
    /// Holds the discount's Id but no CustomerId, so a discount cannot be moved to another customer
    /// through it.
    /// </summary>
    public class UpdateCustomerDiscountRequest : DiscountTerms
    {
        public long Id { get; set; }
    }

    public class UpdateCustomerDiscountResponse
    {
        public CustomerDiscount CustomerDiscount { get; set; }
    }

    /// <summary>
    /// Holds no ShopId, so a customer's shop is not part of an update.
    /// </summary>
    public class UpdateCustomerRequest : CustomerDetails
    {
        public long Id { get; set; }
    }

    public class UpdateCustomerResponse
    {
        public Customer Customer { get; set; }
    }
}
