/*
 * Request and response shapes for creating a shop's discount rules, reading one, listing them by
 * shop, updating and deleting them. Update reuses the create request, so both share every limit.
 */
namespace Telravex.Acs.Services.Messages.DiscountRules
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateDiscountRuleRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// Required and at most 200 characters, so a blank name or a 201-character name fails.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        /// <summary>
        /// Range allows zero and rejects negatives; MinimumOrderTotal below follows the same rule.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int MinimumQuantity { get; set; }

        [Range(0, double.MaxValue)]
        public decimal MinimumOrderTotal { get; set; }

        /// <summary>
        /// Inclusive bounds: 0 and 100 both pass, while -1 and 101 fail.
        /// </summary>
        [Range(0, 100)]
        public decimal Percent { get; set; }

        /// <summary>
        /// No attribute ties the dates together, so an EndDate before StartDate passes validation.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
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

    /// <summary>The new values of the rule of the id; its shop stays.</summary>
    public class UpdateDiscountRuleRequest : CreateDiscountRuleRequest
    {
        /// <summary>
        /// The only field update adds; everything else, ShopId included, comes from
        /// CreateDiscountRuleRequest.
        /// </summary>
        public long Id { get; set; }
    }

    public class UpdateDiscountRuleResponse
    {
        public DiscountRule DiscountRule { get; set; }
    }
}
