namespace Telravex.Acs.Services.Messages.GiftRegistries
{
    public class AddGiftRegistryItemNoteRequest
    {
    }

    public class AddGiftRegistryItemNoteResponse
    {
    }

    public class AddGiftRegistryItemRequest
    {
    }

    public class AddGiftRegistryItemResponse
    {
    }

    public class CreateGiftRegistryRequest
    {
    }

    public class CreateGiftRegistryResponse
    {
    }

    public class GetGiftRegistriesByCustomerIdRequest
    {
    }

    public class GetGiftRegistriesByCustomerIdResponse
    {
    }

    public class GetGiftRegistryItemNoteRequest
    {
    }

    public class GetGiftRegistryItemNoteResponse
    {
    }

    public class GetGiftRegistryItemsRequest
    {
    }

    public class GetGiftRegistryItemsResponse
    {
    }

    public class GetGiftRegistryRequest
    {
    }

    public class GetGiftRegistryResponse
    {
    }

    public class GetOrdersByGiftRegistryItemRequest
    {
    }

    public class GetOrdersByGiftRegistryItemResponse
    {
    }

    public class RemoveGiftRegistryItemRequest
    {
    }

    public class RemoveGiftRegistryItemResponse
    {
    }

    public class RemoveGiftRegistryRequest
    {
    }

    public class RemoveGiftRegistryResponse
    {
    }

    public class SearchGiftRegistriesRequest
    {
    }

    public class SearchGiftRegistriesResponse
    {
    }

    public class UpdateGiftRegistryItemRequestedQuantityRequest
    {
    }

    public class UpdateGiftRegistryItemRequestedQuantityResponse
    {
    }

    public class UpdateGiftRegistryRequest
    {
    }

    public class UpdateGiftRegistryResponse
    {
    }
}
