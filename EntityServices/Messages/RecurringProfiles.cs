/*
 * Request and response shapes for recurring profiles and for linking products to them.
 * RecurringProfileTerms holds the fields that create and update share.
 * CreateRecurringProfileRequest adds the shop and UpdateRecurringProfileRequest adds the profile
 * id, so an attribute added to the terms applies to both. Reads go by id, by name within a shop,
 * by shop or by product, and duration modifiers come from a request with no fields.
 */
namespace Telravex.Acs.Services.Messages.RecurringProfiles
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AddProductToRecurringProfilesRequest
    {
        public long ProductId { get; set; }

        /// <summary>
        /// [Required] rejects only a null list, so an empty RecurringProfileIds list passes.
        /// </summary>
        [Required]
        public List<long> RecurringProfileIds { get; set; }
    }

    /// <summary>The profiles of the product.</summary>
    public class AddProductToRecurringProfilesResponse
    {
        public List<RecurringProfile> RecurringProfiles { get; set; }
    }

    public class CreateRecurringProfileRequest : RecurringProfileTerms
    {
        public long ShopId { get; set; }
    }

    public class CreateRecurringProfileResponse
    {
        public RecurringProfile RecurringProfile { get; set; }
    }

    public class DeleteRecurringProfileRequest
    {
        public long Id { get; set; }
    }

    public class DeleteRecurringProfileResponse
    {
        public bool Deleted { get; set; }
    }

    public class GetActiveRecurringProfilesByProductIdRequest
    {
        public long ProductId { get; set; }
    }

    public class GetActiveRecurringProfilesByProductIdResponse
    {
        public List<RecurringProfile> RecurringProfiles { get; set; }
    }

    public class GetAllDurationModifiersRequest
    {
    }

    public class GetAllDurationModifiersResponse
    {
        public List<DurationModifier> DurationModifiers { get; set; }
    }

    public class GetAllRecurringProfilesByProductAssociationRequest
    {
        public long ProductId { get; set; }
    }

    /// <summary>The profiles of the product's shop, and the ids of those the product is in.</summary>
    public class GetAllRecurringProfilesByProductAssociationResponse
    {
        public List<RecurringProfile> RecurringProfiles { get; set; }

        public List<long> AssociatedRecurringProfileIds { get; set; }
    }

    public class GetAllRecurringProfilesRequest
    {
        public long ShopId { get; set; }
    }

    public class GetAllRecurringProfilesResponse
    {
        public List<RecurringProfile> RecurringProfiles { get; set; }
    }

    public class GetRecurringProfileByNameRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }
    }

    public class GetRecurringProfileByNameResponse
    {
        public RecurringProfile RecurringProfile { get; set; }
    }

    public class GetRecurringProfileRequest
    {
        public long Id { get; set; }
    }

    public class GetRecurringProfileResponse
    {
        public RecurringProfile RecurringProfile { get; set; }
    }

    public class GetRecurringProfilesByProductIdRequest
    {
        public long ProductId { get; set; }
    }

    public class GetRecurringProfilesByProductIdResponse
    {
        public List<RecurringProfile> RecurringProfiles { get; set; }
    }

    public class RemoveProductFromAllProfilesRequest
    {
        public long ProductId { get; set; }
    }

    public class RemoveProductFromAllProfilesResponse
    {
        /// <summary>Whether the product was linked to any profile.</summary>
        public bool Removed { get; set; }
    }

    /// <summary>What a profile is: every Duration units of the duration modifier, Occurrences times.</summary>
    public class RecurringProfileTerms
    {
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Must be at least 1. With Occurrences 6 and Duration 2, the six runs fall 2 units apart,
        /// so the last comes 10 units after the first.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Duration { get; set; }

        /// <summary>
        /// Has no Range, so an unset 0 passes attribute validation.
        /// </summary>
        public long DurationModifierId { get; set; }

        /// <summary>
        /// Must be at least 1, so a profile always runs at least once.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Occurrences { get; set; }

        public bool Active { get; set; }
    }

    public class UpdateRecurringProfileRequest : RecurringProfileTerms
    {
        public long Id { get; set; }
    }

    public class UpdateRecurringProfileResponse
    {
        public RecurringProfile RecurringProfile { get; set; }
    }
}
