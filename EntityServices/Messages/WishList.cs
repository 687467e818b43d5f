/*
 * Request and response types for wish lists: reading one list with its items, finding a customer's
 * lists by name or a shop's lists by search, deleting a list, removing an item or changing its
 * quantity, and copying an item into a shopping cart. Responses carry Dal entities, or a flag for
 * deletes.
 */
namespace Telravex.Acs.Services.Messages.WishList
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    /// <summary>Puts the item, in its quantity, into the cart as AssociateLineItems does.</summary>
    public class CopyWishListItemToCartRequest
    {
        public long WishListItemId { get; set; }

        public long ShoppingCartId { get; set; }
    }

    public class CopyWishListItemToCartResponse
    {
        public LineItem LineItem { get; set; }
    }

    public class DeleteWishListRequest
    {
        public long Id { get; set; }
    }

    public class DeleteWishListResponse
    {
        /// <summary>
        /// Reports whether the list was deleted, as a flag rather than an entity.
        /// </summary>
        public bool Deleted { get; set; }
    }

    public class GetWishListRequest
    {
        public long Id { get; set; }
    }

    public class GetWishListResponse
    {
        public WishList WishList { get; set; }

        public List<WishListItem> WishListItems { get; set; }
    }

    /// <summary>
    /// The response holds a list, so more than one of the customer's wish lists can match the name.
    /// </summary>
    public class GetWishListsByNameAndCustomerIdRequest
    {
        public long CustomerId { get; set; }

        [Required]
        public string Name { get; set; }
    }

    public class GetWishListsByNameAndCustomerIdResponse
    {
        public List<WishList> WishLists { get; set; }
    }

    /// <summary>The wish lists of the shop's customers whose name or customer's email holds the search term.</summary>
    public class GetWishListsBySearchTermRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string SearchTerm { get; set; }
    }

    public class GetWishListsBySearchTermResponse
    {
        public List<WishList> WishLists { get; set; }
    }

    public class RemoveItemFromWishListRequest
    {
        public long WishListItemId { get; set; }
    }

    public class RemoveItemFromWishListResponse
    {
        /// <summary>
        /// Reports whether the item was removed.
        /// </summary>
        public bool Removed { get; set; }
    }

    public class UpdateWishListItemQuantityRequest
    {
        public long WishListItemId { get; set; }

        /// <summary>
        /// Range rejects zero and negative quantities, so an item leaves the list through
        /// RemoveItemFromWishListRequest, not through a quantity of 0.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Quantity { get; set; }
    }

    public class UpdateWishListItemQuantityResponse
    {
        public WishListItem WishListItem { get; set; }
    }
}
