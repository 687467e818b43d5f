namespace Telravex.Acs.Services.Messages.ShoppingCarts
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Promotions;

    public class AssociateAffiliatesRequest
    {
        public long ShoppingCartId { get; set; }

        public long AffiliateId { get; set; }
    }

    public class AssociateAffiliatesResponse
    {
        public ShoppingCart ShoppingCart { get; set; }
    }

    /// <summary>A quantity of a variation to put into a cart, bought for a gift registry item if one is given.</summary>
    public class CartLine
    {
        public long ProductVariationId { get; set; }

        [Range(1, int.MaxValue)]
        public int Quantity { get; set; }

        public long? GiftRegistryItemId { get; set; }
    }

    /// <summary>Puts the lines into the cart, adding to a line of the same variation (and registry item) that is there.</summary>
    public class AssociateLineItemsRequest
    {
        public long ShoppingCartId { get; set; }

        [Required]
        public List<CartLine> Lines { get; set; }
    }

    /// <summary>All the lines of the cart.</summary>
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

        [Required]
        public string CurrencyCode { get; set; }

        [Required]
        public string LocaleCode { get; set; }
    }

    /// <summary>The cart, its lines as shown, and its totals with the promotion applied, if any.</summary>
    public class GetShoppingCartFromIdResponse
    {
        public ShoppingCart ShoppingCart { get; set; }

        public List<Dto.ShoppingCarts.LineItem> LineItems { get; set; }

        public decimal SubTotal { get; set; }

        /// <summary>The promotion of the code asked for and what it saves, where it applies.</summary>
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
