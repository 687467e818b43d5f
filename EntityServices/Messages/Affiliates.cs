/*
 * Request and response shapes for creating, reading, searching, updating and deleting a shop's
 * affiliates. Reads go by id, by shop with code, or by shop with search term, and each single-item
 * response wraps the stored Affiliate.
 */
namespace Telravex.Acs.Services.Messages.Affiliates
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateAffiliateRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only values here and on Code; neither has a
        /// length limit.
        /// </summary>
        [Required]
        public string Name { get; set; }

        [Required]
        public string Code { get; set; }

        /// <summary>
        /// Optional, and not checked for form.
        /// </summary>
        public string Email { get; set; }

        public bool Active { get; set; }
    }

    public class CreateAffiliateResponse
    {
        public Affiliate Affiliate { get; set; }
    }

    public class DeleteAffiliateRequest
    {
        public long Id { get; set; }
    }

    public class DeleteAffiliateResponse
    {
        public bool Deleted { get; set; }
    }

    public class ReadAffiliateByCodeRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Code { get; set; }
    }

    /// <summary>The affiliates of the shop whose name, code or email holds the search term.</summary>
    public class ReadAffiliateBySearchTermRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// Required here, unlike the term of GetCustomersBySearchRequest, so an empty search fails
        /// validation.
        /// </summary>
        [Required]
        public string SearchTerm { get; set; }
    }

    public class ReadAffiliateBySearchTermResponse
    {
        public List<Affiliate> Affiliates { get; set; }
    }

    public class ReadAffiliateRequest
    {
        public long Id { get; set; }
    }

    public class ReadAffiliateResponse
    {
        public Affiliate Affiliate { get; set; }
    }

    /// <summary>
    /// Carries no ShopId, so an affiliate's shop cannot be changed through it.
    /// </summary>
    public class UpdateAffiliateRequest
    {
        public long Id { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string Code { get; set; }

        public string Email { get; set; }

        public bool Active { get; set; }
    }

    public class UpdateAffiliateResponse
    {
        public Affiliate Affiliate { get; set; }
    }
}
