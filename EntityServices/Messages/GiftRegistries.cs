/*
 * Request and response shapes for a customer's gift registries and the items, notes and orders
 * tied to them. Registries are reached by Id, by CustomerId or by a shop search, and items by
 * GiftRegistryItemId. An item is placed in a registry through GiftRegistryId when it is added.
 * Removal responses report a Removed flag rather than the entity.
 */
namespace Telravex.Acs.Services.Messages.GiftRegistries
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AddGiftRegistryItemNoteRequest
    {
        public long GiftRegistryItemId { get; set; }

        /// <summary>
        /// Note carries no attribute, so null or empty text passes validation.
        /// </summary>
        public string Note { get; set; }
    }

    public class AddGiftRegistryItemNoteResponse
    {
        public GiftRegistryItem GiftRegistryItem { get; set; }
    }

    public class AddGiftRegistryItemRequest
    {
        public long GiftRegistryId { get; set; }

        public long ProductVariationId { get; set; }

        /// <summary>
        /// Range is inclusive, so 1 is the least quantity accepted and 0 fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int RequestedQuantity { get; set; }
    }

    public class AddGiftRegistryItemResponse
    {
        public GiftRegistryItem GiftRegistryItem { get; set; }
    }

    public class CreateGiftRegistryRequest
    {
        public long ShopId { get; set; }

        public long CustomerId { get; set; }

        [Required]
        public string Name { get; set; }

        public DateTime EventDate { get; set; }

        /// <summary>
        /// Nullable, so a request can omit the shipping contact; an unset value is null rather than
        /// 0.
        /// </summary>
        public long? ShippingContactId { get; set; }
    }

    public class CreateGiftRegistryResponse
    {
        public GiftRegistry GiftRegistry { get; set; }
    }

    public class GetGiftRegistriesByCustomerIdRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetGiftRegistriesByCustomerIdResponse
    {
        public List<GiftRegistry> GiftRegistries { get; set; }
    }

    public class GetGiftRegistryItemNoteRequest
    {
        public long GiftRegistryItemId { get; set; }
    }

    public class GetGiftRegistryItemNoteResponse
    {
        public string Note { get; set; }
    }

    public class GetGiftRegistryItemsRequest
    {
        public long GiftRegistryId { get; set; }
    }

    public class GetGiftRegistryItemsResponse
    {
        public List<GiftRegistryItem> GiftRegistryItems { get; set; }
    }

    public class GetGiftRegistryRequest
    {
        public long Id { get; set; }
    }

    public class GetGiftRegistryResponse
    {
        public GiftRegistry GiftRegistry { get; set; }
    }

    public class GetOrdersByGiftRegistryItemRequest
    {
        public long GiftRegistryItemId { get; set; }
    }

    public class GetOrdersByGiftRegistryItemResponse
    {
        public List<Order> Orders { get; set; }
    }

    public class RemoveGiftRegistryItemRequest
    {
        public long GiftRegistryItemId { get; set; }
    }

    public class RemoveGiftRegistryItemResponse
    {
        /// <summary>
        /// Defaults to false, so a response built without setting it reads as not removed.
        /// </summary>
        public bool Removed { get; set; }
    }

    public class RemoveGiftRegistryRequest
    {
        public long Id { get; set; }
    }

    public class RemoveGiftRegistryResponse
    {
        public bool Removed { get; set; }
    }

    /// <summary>The registries of the shop whose name or customer's name holds the search term.</summary>
    public class SearchGiftRegistriesRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// Under the attribute's default settings, a null, empty or whitespace-only term fails
        /// validation.
        /// </summary>
        [Required]
        public string SearchTerm { get; set; }
    }

    public class SearchGiftRegistriesResponse
    {
        public List<GiftRegistry> GiftRegistries { get; set; }
    }

    public class UpdateGiftRegistryItemRequestedQuantityRequest
    {
        public long GiftRegistryItemId { get; set; }

        /// <summary>
        /// Has the same inclusive lower bound as adding an item: a quantity of 0 fails here too.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int RequestedQuantity { get; set; }
    }

    public class UpdateGiftRegistryItemRequestedQuantityResponse
    {
        public GiftRegistryItem GiftRegistryItem { get; set; }
    }

    public class UpdateGiftRegistryRequest
    {
        public long Id { get; set; }

        [Required]
        public string Name { get; set; }

        public DateTime EventDate { get; set; }

        /// <summary>
        /// As in creation, null is an allowed value here.
        /// </summary>
        public long? ShippingContactId { get; set; }
    }

    public class UpdateGiftRegistryResponse
    {
        public GiftRegistry GiftRegistry { get; set; }
    }
}
