/*
 * Exercises the wish list service against a fresh database per test, seeded with one customer, a
 * Birthday list and two items of the same variation with quantities 2 and 1. One test reads lists
 * by id, by name with customer, and by search term; the other updates an item's quantity, copies
 * it into a cart made through the shopping cart service, removes it and deletes the list.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.ShoppingCarts;
    using Telravex.Acs.Services.Messages.WishList;
    using Xunit;

    public class WishListServiceTests : TestDatabase
    {
        private readonly WishListService_Accessor service = WishListService_Accessor.AttachShadow(new WishListService());
        /// <summary>
        /// itemId is the quantity 2 item; the second item has no field and is the one left after
        /// removal.
        /// </summary>
        private readonly long shopId, customerId, listId, itemId;

        public WishListServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
            customerId = Insert(new Customer { ShopId = shopId, Email = "ann@example.com" }).Id;
            listId = Insert(new WishList { CustomerId = customerId, Name = "Birthday" }).Id;
            long variationId = Insert(new ProductVariation()).Id;
            itemId = Insert(new WishListItem { WishListId = listId, ProductVariationId = variationId, Quantity = 2 }).Id;
            // Same variation as the first item, yet kept as a separate item, so the list holds
            // two.
            Insert(new WishListItem { WishListId = listId, ProductVariationId = variationId, Quantity = 1 });
        }

        [Fact]
        public void WishListsAreReadByIdNameAndSearchTerm()
        {
            Assert.Equal(2, service.GetWishList(new GetWishListRequest { Id = listId }).WishListItems.Count);
            Assert.Single(service.GetWishListsByNameAndCustomerId(new GetWishListsByNameAndCustomerIdRequest { CustomerId = customerId, Name = "Birthday" }).WishLists);
            // A search term matches the customer email or the list name regardless of case: ann@
            // and birth each find the one list, bob finds none.
            Assert.Equal(new[] { 1, 1, 0 }, new[] { "ann@", "birth", "bob" }.Select(t => service.GetWishListsBySearchTerm(new GetWishListsBySearchTermRequest { ShopId = shopId, SearchTerm = t }).WishLists.Count));
        }

        [Fact]
        public void ItemsAreUpdatedCopiedToTheCartAndRemovedAndListsDeleted()
        {
            long cartId = ShoppingCartService_Accessor.AttachShadow(new ShoppingCartService()).CreateShoppingCart(new CreateShoppingCartRequest { ShopId = shopId }).ShoppingCart.Id;
            // The item's quantity becomes 3 before copying.
            service.UpdateWishListItemQuantity(new UpdateWishListItemQuantityRequest { WishListItemId = itemId, Quantity = 3 });
            service.CopyWishListItemToCart(new CopyWishListItemToCartRequest { WishListItemId = itemId, ShoppingCartId = cartId });
            // The second copy adds to the line made by the first: 3 plus 3 gives quantity 6 on one
            // line in this cart.
            LineItem line = service.CopyWishListItemToCart(new CopyWishListItemToCartRequest { WishListItemId = itemId, ShoppingCartId = cartId }).LineItem;
            Assert.Equal((cartId, 6), (line.ShoppingCartId.Value, line.Quantity));
            // No quantity given means 0, which fails validation with one error naming Quantity.
            Assert.Contains("Quantity", Assert.Throws<FaultException<ValidationFault>>(() => service.UpdateWishListItemQuantity(new UpdateWishListItemQuantityRequest { WishListItemId = itemId })).Detail.Errors.Single());

            service.RemoveItemFromWishList(new RemoveItemFromWishListRequest { WishListItemId = itemId });
            Assert.Single(service.GetWishList(new GetWishListRequest { Id = listId }).WishListItems);
            service.DeleteWishList(new DeleteWishListRequest { Id = listId });
            // Once deleted, the list read fails validation with a not-found message.
            Assert.Contains("Wish list not found", Assert.Throws<FaultException<ValidationFault>>(() => service.GetWishList(new GetWishListRequest { Id = listId })).Detail.Errors.Single());
        }
    }
}
