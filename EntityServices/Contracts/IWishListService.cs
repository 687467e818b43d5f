/*
 * Declares the wish list operations, each taking one request message and returning one response
 * message from the WishList messages namespace. They read one list, or lists by name and customer
 * or by search term. They also remove an item, change an item's quantity, copy an item to the
 * cart, and delete a list.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.WishList;

    /// <summary>The operations of the WishListService.</summary>
    public interface IWishListService
    {
        GetWishListResponse GetWishList(GetWishListRequest request);

        GetWishListsByNameAndCustomerIdResponse GetWishListsByNameAndCustomerId(GetWishListsByNameAndCustomerIdRequest request);

        RemoveItemFromWishListResponse RemoveItemFromWishList(RemoveItemFromWishListRequest request);

        UpdateWishListItemQuantityResponse UpdateWishListItemQuantity(UpdateWishListItemQuantityRequest request);

        CopyWishListItemToCartResponse CopyWishListItemToCart(CopyWishListItemToCartRequest request);

        GetWishListsBySearchTermResponse GetWishListsBySearchTerm(GetWishListsBySearchTermRequest request);

        DeleteWishListResponse DeleteWishList(DeleteWishListRequest request);
    }
}
