/*
 * Keeps customers' wish lists and their items, and can copy an item into a shopping cart. Each
 * public method first passes its request to ValidationErrorsExtensions.ValidateRequest, which
 * throws a validation fault before any database work if the request is null or breaks its
 * attributes. Each method then opens its own AcsContext, disposed when the call ends, so calls
 * share nothing but the database. FindList and FindItem load rows by primary key and turn a
 * missing row into a validation fault named after the request, so callers see one fault shape for
 * bad input and unknown ids.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.ShoppingCarts;
    using Telravex.Acs.Services.Messages.WishList;

    /// <summary>
    /// The named wish lists of customers: variations and how many. The area has no fault type of its own, so its
    /// errors are validation faults.
    /// </summary>
    public class WishListService : IWishListService
    {
        /// <summary>
        /// Returns the list with its items; an unknown id ends in a fault from FindList rather than
        /// an empty response.
        /// </summary>
        public GetWishListResponse GetWishList(GetWishListRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetWishListRequest>(request, "GetWishListRequest");
            using (AcsContext db = new AcsContext())
            {
                WishList list = FindList(db, request.Id, "GetWishListRequest");
                // Ordering by Id keeps items in the order they were created rather than whatever
                // order the database returns.
                List<WishListItem> items = db.WishListItems.Where(i => i.WishListId == list.Id).OrderBy(i => i.Id).ToList();
                return new GetWishListResponse { WishList = list, WishListItems = items };
            }
        }

        /// <summary>
        /// Name and customer must both match exactly, so several lists can come back, ordered by
        /// Id, and none gives an empty list rather than a fault.
        /// </summary>
        public GetWishListsByNameAndCustomerIdResponse GetWishListsByNameAndCustomerId(GetWishListsByNameAndCustomerIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetWishListsByNameAndCustomerIdRequest>(request, "GetWishListsByNameAndCustomerIdRequest");
            using (AcsContext db = new AcsContext())
            {
                List<WishList> lists = db.WishLists.Where(w => w.CustomerId == request.CustomerId && w.Name == request.Name).OrderBy(w => w.Id).ToList();
                return new GetWishListsByNameAndCustomerIdResponse { WishLists = lists };
            }
        }

        /// <summary>
        /// FindItem throws before Remove on an unknown id, so a returned response always has
        /// Removed true; the list itself stays, even when left empty.
        /// </summary>
        public RemoveItemFromWishListResponse RemoveItemFromWishList(RemoveItemFromWishListRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveItemFromWishListRequest>(request, "RemoveItemFromWishListRequest");
            using (AcsContext db = new AcsContext())
            {
                db.WishListItems.Remove(FindItem(db, request.WishListItemId, "RemoveItemFromWishListRequest"));
                db.SaveChanges();
                return new RemoveItemFromWishListResponse { Removed = true };
            }
        }

        /// <summary>
        /// Sets the quantity to the requested value rather than adding to it, and returns the same
        /// tracked item after the save.
        /// </summary>
        public UpdateWishListItemQuantityResponse UpdateWishListItemQuantity(UpdateWishListItemQuantityRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateWishListItemQuantityRequest>(request, "UpdateWishListItemQuantityRequest");
            using (AcsContext db = new AcsContext())
            {
                WishListItem item = FindItem(db, request.WishListItemId, "UpdateWishListItemQuantityRequest");
                item.Quantity = request.Quantity;
                db.SaveChanges();
                return new UpdateWishListItemQuantityResponse { WishListItem = item };
            }
        }

        /// <summary>
        /// Copies the variation and quantity of a wish list item into the cart, for example an item
        /// with quantity 3 becomes a cart line with quantity 3; the wish list item is left in
        /// place.
        /// </summary>
        public CopyWishListItemToCartResponse CopyWishListItemToCart(CopyWishListItemToCartRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CopyWishListItemToCartRequest>(request, "CopyWishListItemToCartRequest");
            using (AcsContext db = new AcsContext())
            {
                WishListItem item = FindItem(db, request.WishListItemId, "CopyWishListItemToCartRequest");
                // The item is checked before the cart, so an unknown item faults first; only the
                // found cart's Id is passed on to AddLine on the same context.
                long cartId = ShoppingCartService.FindCart(db, request.ShoppingCartId).Id;
                LineItem line = ShoppingCartService.AddLine(db, cartId, new CartLine { ProductVariationId = item.ProductVariationId, Quantity = item.Quantity });
                return new CopyWishListItemToCartResponse { LineItem = line };
            }
        }

        public GetWishListsBySearchTermResponse GetWishListsBySearchTerm(GetWishListsBySearchTermRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetWishListsBySearchTermRequest>(request, "GetWishListsBySearchTermRequest");
            using (AcsContext db = new AcsContext())
            {
                // The term is wrapped for a contains match, so "can" becomes "%can%"; an empty or
                // null term gives "%%", which matches every list in the shop.
                string pattern = "%" + request.SearchTerm + "%";
                // The inner join limits results to the shop through the list's customer and drops
                // lists whose customer row is missing; a hit on either the list name or the
                // customer email counts.
                List<WishList> lists = (from w in db.WishLists
                                        join c in db.Customers on w.CustomerId equals c.Id
                                        where c.ShopId == request.ShopId && (EF.Functions.Like(w.Name, pattern) || EF.Functions.Like(c.Email, pattern))
                                        orderby w.Name
                                        select w).ToList();
                return new GetWishListsBySearchTermResponse { WishLists = lists };
            }
        }

        /// <summary>Deletes the wish list and its items.</summary>
        public DeleteWishListResponse DeleteWishList(DeleteWishListRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteWishListRequest>(request, "DeleteWishListRequest");
            using (AcsContext db = new AcsContext())
            {
                WishList list = FindList(db, request.Id, "DeleteWishListRequest");
                // Items are marked for deletion together with the list, and both go to the
                // database in the single SaveChanges below.
                db.WishListItems.RemoveRange(db.WishListItems.Where(i => i.WishListId == list.Id));
                db.WishLists.Remove(list);
                db.SaveChanges();
                return new DeleteWishListResponse { Deleted = true };
            }
        }

        /// <summary>
        /// Find returns an entity the context already tracks or else queries by key; a null result
        /// becomes a fault carrying the request name passed in.
        /// </summary>
        private static WishList FindList(AcsContext db, long id, string requestName)
        {
            WishList list = db.WishLists.Find(id);
            if (list == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Wish list not found.");
            }

            return list;
        }

        /// <summary>
        /// Same pattern as FindList, for items.
        /// </summary>
        private static WishListItem FindItem(AcsContext db, long id, string requestName)
        {
            WishListItem item = db.WishListItems.Find(id);
            if (item == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Wish list item not found.");
            }

            return item;
        }
    }
}
