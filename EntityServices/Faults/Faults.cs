namespace Telravex.Acs.Services.Messages
{
    using System.Collections.Generic;

    /// <summary>The fault of an error that no area foresees.</summary>
    public class UnexpectedFault
    {
        public string Message { get; set; }
    }

    /// <summary>The fault of a request that breaks the rules of its type: each broken rule.</summary>
    public class ValidationFault
    {
        public List<string> Errors { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Carriers
{
    /// <summary>What goes wrong in the Carriers area.</summary>
    public class CarrierFault
    {
        public enum FaultDetail
        {
            CarrierNotFound,
            DuplicateCarrierName,
            CarrierInUse
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Contacts
{
    /// <summary>What goes wrong in the Contacts area.</summary>
    public class ContactsFault
    {
        public enum Detail
        {
            ContactNotFound,
            CustomerNotFound,
            SubscriptionNotFound
        }

        public Detail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Customers
{
    /// <summary>What goes wrong in the Customers area.</summary>
    public class CustomersFault
    {
        public enum FaultDetail
        {
            CustomerNotFound,
            DuplicateEmail,
            DiscountNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Affiliates
{
    /// <summary>What goes wrong in the Affiliates area.</summary>
    public class AffiliateFault
    {
        public enum Detail
        {
            AffiliateNotFound,
            DuplicateAffiliateCode
        }

        public Detail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Payments
{
    /// <summary>What goes wrong in the Payments area.</summary>
    public class PaymentsFault
    {
        public enum FaultDetail
        {
            PaymentNotFound,
            PaymentGatewayNotFound,
            GiftCardNotFound,
            PaymentDeclined
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Orders
{
    /// <summary>What goes wrong in the Orders area.</summary>
    public class OrdersFault
    {
        public enum FaultDetail
        {
            OrderNotFound,
            LineItemNotFound,
            OrderStatusNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Products
{
    /// <summary>What goes wrong in the Products area.</summary>
    public class ProductsFault
    {
        public enum FaultDetail
        {
            ProductNotFound,
            DepartmentNotFound,
            LocaleNotFound,
            ImageNotFound,
            DigitalDownloadNotFound,
            InventoryNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.ProductPrices
{
    /// <summary>What goes wrong in the ProductPrices area.</summary>
    public class ProductPricesFault
    {
        public enum FaultDetail
        {
            ProductPriceNotFound,
            ProductVariationNotFound,
            CurrencyNotFound,
            DuplicateProductPrice
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.RecurringProfiles
{
    /// <summary>What goes wrong in the RecurringProfiles area.</summary>
    public class RecurringProfilesFault
    {
        public enum FaultDetail
        {
            RecurringProfileNotFound,
            DuplicateRecurringProfileName,
            DurationModifierNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.AffiliatePrices
{
    /// <summary>What goes wrong in the AffiliatePrices area.</summary>
    public class AffiliatePricesFault
    {
        public enum FaultDetail
        {
            AffiliatePriceNotFound,
            AffiliateNotFound,
            CurrencyNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.ProductVariations
{
    /// <summary>What goes wrong in the ProductVariations area.</summary>
    public class ProductVariationsFault
    {
        public enum FaultDetail
        {
            ProductVariationNotFound,
            ProductNotFound,
            DuplicateSku
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.ShippingMethodPrices
{
    /// <summary>What goes wrong in the ShippingMethodPrices area.</summary>
    public class ShippingMethodPriceFault
    {
        public enum FaultDetail
        {
            ShippingMethodPriceNotFound,
            ShippingMethodNotFound,
            CurrencyNotFound,
            DuplicateShippingMethodPrice
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.ShippingMethods
{
    /// <summary>What goes wrong in the ShippingMethods area.</summary>
    public class ShippingMethodFault
    {
        public enum FaultDetail
        {
            ShippingMethodNotFound,
            CarrierNotFound,
            ShipmentNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.ShoppingCarts
{
    /// <summary>What goes wrong in the ShoppingCarts area.</summary>
    public class ShoppingCartsFault
    {
        public enum FaultDetail
        {
            ShoppingCartNotFound,
            LineItemNotFound,
            ProductVariationNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Shops
{
    /// <summary>What goes wrong in the Shops area.</summary>
    public class ShopsFault
    {
        public enum FaultDetail
        {
            ShopNotFound,
            DuplicateShopName,
            ShopConfigurationNotFound,
            LocaleNotFound,
            CurrencyNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.GiftRegistries
{
    /// <summary>What goes wrong in the GiftRegistries area.</summary>
    public class GiftRegistriesFault
    {
        public enum FaultDetail
        {
            GiftRegistryNotFound,
            GiftRegistryItemNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.ProductTyping
{
    /// <summary>What goes wrong in the ProductTyping area.</summary>
    public class ProductTypeFault
    {
        public enum FaultDetail
        {
            ProductTypeNotFound,
            DuplicateProductTypeName,
            ProductTypeInUse,
            ProductNotFound
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Promotions
{
    /// <summary>What goes wrong in the Promotions area.</summary>
    public class PromotionsFault
    {
        public enum FaultDetail
        {
            PromotionNotFound,
            PromotionCodeNotFound,
            CurrencyNotValidForPromotion
        }

        public FaultDetail Error { get; set; }
    }
}

namespace Telravex.Acs.Services.Messages.Users
{
    /// <summary>What goes wrong in the Users area.</summary>
    public class UsersFault
    {
        public enum FaultDetail
        {
            UserNotFound,
            RoleNotFound,
            DuplicateRoleName,
            InvalidAnswer,
            InvalidPassword
        }

        public FaultDetail Error { get; set; }
    }
}
