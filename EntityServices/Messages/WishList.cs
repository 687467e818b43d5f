namespace Telravex.Acs.Services.Messages.WishList
{
    public class CopyWishListItemToCartRequest
    {
    }

    public class CopyWishListItemToCartResponse
    {
    }

    public class DeleteWishListRequest
    {
    }

    public class DeleteWishListResponse
    {
    }

    public class GetWishListRequest
    {
    }

    public class GetWishListResponse
    {
    }

    public class GetWishListsByNameAndCustomerIdRequest
    {
    }

    public class GetWishListsByNameAndCustomerIdResponse
    {
    }

    public class GetWishListsBySearchTermRequest
    {
    }

    public class GetWishListsBySearchTermResponse
    {
    }

    public class RemoveItemFromWishListRequest
    {
    }

    public class RemoveItemFromWishListResponse
    {
    }

    public class UpdateWishListItemQuantityRequest
    {
    }

    public class UpdateWishListItemQuantityResponse
    {
    }
}
