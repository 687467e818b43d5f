namespace Telravex.Acs.Services.Messages.ShoppingCarts
{
    using System.Collections.Generic;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Promotions;

    public class AssociateAffiliatesRequest
    {
        public long ShoppingCartId { get; set; }

        public List<long> AffiliateIds { get; set; }
    }

    /// <summary>The affiliates of the cart.</summary>
    public class AssociateAffiliatesResponse
    {
        public List<Affiliate> Affiliates { get; set; }
    }

    /// <summary>Moves the lines of a cart to an order.</summary>
    public class AssociateLineItemsRequest
    {
        public long ShoppingCartId { get; set; }

        public long OrderId { get; set; }
    }

    public class AssociateLineItemsResponse
    {
        public List<Dal.LineItem> LineItems { get; set; }
    }

    /// <summary>Makes a line of a cart recur by a recurring profile.</summary>
    public class CreateRecurringItemRequest
    {
        public long LineItemId { get; set; }

        public long RecurringProfileId { get; set; }
    }

    public class CreateRecurringItemResponse
    {
        public RecurringItem RecurringItem { get; set; }
    }

    public class CreateShoppingCartRequest
    {
        public long ShopId { get; set; }

        public long? CustomerId { get; set; }

        public string CurrencyCode { get; set; }
    }

    public class CreateShoppingCartResponse
    {
        public ShoppingCart ShoppingCart { get; set; }
    }

    public class GetLineItemCountRequest
    {
        public long ShoppingCartId { get; set; }
    }

    public class GetLineItemCountResponse
    {
        public int Count { get; set; }
    }

    public class GetLineItemsRequest
    {
        public long ShoppingCartId { get; set; }
    }

    public class GetLineItemsResponse
    {
        public List<Dal.LineItem> LineItems { get; set; }
    }

    public class GetShoppingCartFromCustomerRequest
    {
        public long ShopId { get; set; }

        public long CustomerId { get; set; }
    }

    public class GetShoppingCartFromCustomerResponse
    {
        public ShoppingCart ShoppingCart { get; set; }
    }

    /// <summary>A cart, shown in a currency and locale.</summary>
    public class GetShoppingCartFromIdRequest
    {
        public long ShoppingCartId { get; set; }

        public string CurrencyCode { get; set; }

        public string LocaleCode { get; set; }
    }

    /// <summary>The cart, its lines as shown, and its totals with the promotion applied, if any.</summary>
    public class GetShoppingCartFromIdResponse
    {
        public ShoppingCart ShoppingCart { get; set; }

        public List<Dto.ShoppingCarts.LineItem> LineItems { get; set; }

        public decimal SubTotal { get; set; }

        public AppliedPromotion AppliedPromotion { get; set; }

        public decimal Total { get; set; }
    }

    public class GetShoppingCartIdFromCustomerRequest
    {
        public long ShopId { get; set; }

        public long CustomerId { get; set; }
    }

    public class GetShoppingCartIdFromCustomerResponse
    {
        public long ShoppingCartId { get; set; }
    }

    public class SetCustomerOnShoppingCartRequest
    {
        public long ShoppingCartId { get; set; }

        public long CustomerId { get; set; }
    }

    public class SetCustomerOnShoppingCartResponse
    {
        public ShoppingCart ShoppingCart { get; set; }
    }
}
