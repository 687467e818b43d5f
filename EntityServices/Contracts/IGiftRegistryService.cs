/*
 * Declares the gift registry operations as a contract. It covers registries themselves (create,
 * update, read one, read by customer, remove, search), their items (add, list, remove, update
 * requested quantity), notes on items, and the orders linked to an item. Each method has its own
 * request and response message pair.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.GiftRegistries;

    /// <summary>The operations of the GiftRegistryService.</summary>
    public interface IGiftRegistryService
    {
        CreateGiftRegistryResponse CreateGiftRegistry(CreateGiftRegistryRequest request);

        UpdateGiftRegistryResponse UpdateGiftRegistry(UpdateGiftRegistryRequest request);

        GetGiftRegistryResponse GetGiftRegistry(GetGiftRegistryRequest request);

        GetGiftRegistriesByCustomerIdResponse GetGiftRegistriesByCustomerId(GetGiftRegistriesByCustomerIdRequest request);

        AddGiftRegistryItemResponse AddGiftRegistryItem(AddGiftRegistryItemRequest request);

        GetGiftRegistryItemsResponse GetGiftRegistryItems(GetGiftRegistryItemsRequest request);

        RemoveGiftRegistryItemResponse RemoveGiftRegistryItem(RemoveGiftRegistryItemRequest request);

        RemoveGiftRegistryResponse RemoveGiftRegistry(RemoveGiftRegistryRequest request);

        /// <summary>
        /// The method name leaves out what the message names carry: the request and response are
        /// the requested quantity types, so this update is not a general item update.
        /// </summary>
        UpdateGiftRegistryItemRequestedQuantityResponse UpdateGiftRegistryItem(UpdateGiftRegistryItemRequestedQuantityRequest request);

        SearchGiftRegistriesResponse SearchGiftRegistries(SearchGiftRegistriesRequest request);

        /// <summary>
        /// Item notes have an add and a read but no update or remove here.
        /// </summary>
        AddGiftRegistryItemNoteResponse AddGiftRegistryItemNote(AddGiftRegistryItemNoteRequest request);

        GetGiftRegistryItemNoteResponse GetGiftRegistryItemNote(GetGiftRegistryItemNoteRequest request);

        /// <summary>
        /// Reads orders through a registry item, linking this contract to order data.
        /// </summary>
        GetOrdersByGiftRegistryItemResponse GetOrdersByGiftRegistryItem(GetOrdersByGiftRegistryItemRequest request);
    }
}
