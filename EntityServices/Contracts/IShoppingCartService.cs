/*
 * Declares the shopping cart operations, each taking one request message and returning one
 * response message from the ShoppingCarts messages namespace. They create a cart and set its
 * customer, find a customer's cart or only its id, and read line items or their count. They also
 * associate line items, recurring items and affiliates.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ShoppingCarts;

    /// <summary>The operations of the ShoppingCartService.</summary>
    public interface IShoppingCartService
    {
        CreateShoppingCartResponse CreateShoppingCart(CreateShoppingCartRequest request);

        SetCustomerOnShoppingCartResponse SetCustomerOnShoppingCart(SetCustomerOnShoppingCartRequest request);

        GetShoppingCartFromCustomerResponse GetShoppingCartFromCustomer(GetShoppingCartFromCustomerRequest request);

        GetShoppingCartIdFromCustomerResponse GetShoppingCartIdFromCustomer(GetShoppingCartIdFromCustomerRequest request);

        GetLineItemsResponse GetLineItems(GetLineItemsRequest request);

        GetLineItemCountResponse GetLineItemCount(GetLineItemCountRequest request);

        AssociateLineItemsResponse AssociateLineItems(AssociateLineItemsRequest request);

        CreateRecurringItemResponse CreateRecurringItem(CreateRecurringItemRequest request);

        AssociateAffiliatesResponse AssociateAffiliates(AssociateAffiliatesRequest request);
    }
}
