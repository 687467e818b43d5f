namespace Telravex.Acs.Services.Messages.ShoppingCarts
{
    public class AssociateAffiliatesRequest
    {
    }

    public class AssociateAffiliatesResponse
    {
    }

    public class AssociateLineItemsRequest
    {
    }

    public class AssociateLineItemsResponse
    {
    }

    public class CreateRecurringItemRequest
    {
    }

    public class CreateRecurringItemResponse
    {
    }

    public class CreateShoppingCartRequest
    {
    }

    public class CreateShoppingCartResponse
    {
    }

    public class GetLineItemCountRequest
    {
    }

    public class GetLineItemCountResponse
    {
    }

    public class GetLineItemsRequest
    {
    }

    public class GetLineItemsResponse
    {
    }

    public class GetShoppingCartFromCustomerRequest
    {
    }

    public class GetShoppingCartFromCustomerResponse
    {
    }

    public class GetShoppingCartFromIdRequest
    {
    }

    public class GetShoppingCartFromIdResponse
    {
    }

    public class GetShoppingCartIdFromCustomerRequest
    {
    }

    public class GetShoppingCartIdFromCustomerResponse
    {
    }

    public class SetCustomerOnShoppingCartRequest
    {
    }

    public class SetCustomerOnShoppingCartResponse
    {
    }
}
