/*
 * Turns service errors into WCF typed faults that clients can catch by their contract type. Each
 * area method wraps an enum detail in its fault object and passes it, with the detail's name, to
 * Make. Make uses a given reason or, failing that, the name split into words by
 * GetDefaultFaultDetailReason. Validation faults take their reason from the ValidationException
 * message instead, and the unexpected fault carries a fixed sentence. The class keeps no state, so
 * its calls need no order.
 */
namespace Telravex.Acs.Services.Faults
{
    using System.ServiceModel;
    using System.Text.RegularExpressions;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.AffiliatePrices;
    using Telravex.Acs.Services.Messages.Affiliates;
    using Telravex.Acs.Services.Messages.Carriers;
    using Telravex.Acs.Services.Messages.Contacts;
    using Telravex.Acs.Services.Messages.Customers;
    using Telravex.Acs.Services.Messages.GiftRegistries;
    using Telravex.Acs.Services.Messages.Orders;
    using Telravex.Acs.Services.Messages.Payments;
    using Telravex.Acs.Services.Messages.ProductPrices;
    using Telravex.Acs.Services.Messages.ProductTyping;
    using Telravex.Acs.Services.Messages.ProductVariations;
    using Telravex.Acs.Services.Messages.Products;
    using Telravex.Acs.Services.Messages.Promotions;
    using Telravex.Acs.Services.Messages.RecurringProfiles;
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;
    using Telravex.Acs.Services.Messages.ShippingMethods;
    using Telravex.Acs.Services.Messages.ShoppingCarts;
    using Telravex.Acs.Services.Messages.Shops;
    using Telravex.Acs.Services.Messages.Users;
    using Telravex.Exceptions;

    /// <summary>
    /// Builds the fault exceptions that the services throw; each carries its fault and a reason in words.
    /// </summary>
    public static class FaultsAssembler
    {
        /// <summary>
        /// Takes no input, so the client sees the same fixed sentence as both the fault's Message
        /// and its reason, and nothing of what failed.
        /// </summary>
        public static FaultException<UnexpectedFault> MakeUnexpectedFaultException()
        {
            const string reason = "An unexpected error occurred";
            return new FaultException<UnexpectedFault>(new UnexpectedFault { Message = reason }, new FaultReason(reason));
        }

        /// <summary>
        /// The reason is the exception's message: the type name, "is not valid: " and the errors
        /// joined by spaces. For Order with "Email is required." and "Total is negative." it reads
        /// "Order is not valid: Email is required. Total is negative." The fault also carries the
        /// error list.
        /// </summary>
        public static FaultException<ValidationFault> MakeValidationFaultException(ValidationException ex)
        {
            return new FaultException<ValidationFault>(new ValidationFault { Errors = ex.Errors }, new FaultReason(ex.Message));
        }

        /// <summary>The validation fault of a request of the type named that breaks one rule of its area.</summary>
        public static FaultException<ValidationFault> MakeValidationFaultException(string typeName, string error)
        {
            // Wrapping the single error in a ValidationException keeps the reason in the same
            // form: Shop and "Name is required." give "Shop is not valid: Name is required."
            return MakeValidationFaultException(new ValidationException(typeName, new[] { error }));
        }

        /// <summary>
        /// The enum member's name becomes the reason, so CarrierNotFound reads "Carrier not found";
        /// renaming a member changes the text clients see.
        /// </summary>
        public static FaultException<CarrierFault> MakeCarriersFaultException(CarrierFault.FaultDetail detail)
        {
            return Make(new CarrierFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ContactsFault> MakeContactsFaultException(ContactsFault.Detail detail)
        {
            return Make(new ContactsFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<CustomersFault> MakeCustomersFaultException(CustomersFault.FaultDetail detail)
        {
            return Make(new CustomersFault { Error = detail }, detail.ToString(), null);
        }

        /// <summary>
        /// DuplicateAffiliateCode is split at each capital into "Duplicate affiliate code".
        /// </summary>
        public static FaultException<AffiliateFault> MakeAffiliatesFaultException(AffiliateFault.Detail detail)
        {
            return Make(new AffiliateFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<PaymentsFault> MakePaymentsFaultException(PaymentsFault.FaultDetail detail)
        {
            return Make(new PaymentsFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<OrdersFault> MakeOrdersFaultException(OrdersFault.FaultDetail detail)
        {
            return Make(new OrdersFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ProductsFault> MakeProductsFaultException(ProductsFault.FaultDetail detail)
        {
            return Make(new ProductsFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ProductPricesFault> MakeProductPricesFaultException(ProductPricesFault.FaultDetail detail)
        {
            return Make(new ProductPricesFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<RecurringProfilesFault> MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail detail)
        {
            return Make(new RecurringProfilesFault { Error = detail }, detail.ToString(), null);
        }

        /// <summary>
        /// CurrencyNotFound reads "Currency not found", the same words as a member of that name in
        /// any other area; only the fault type tells them apart.
        /// </summary>
        public static FaultException<AffiliatePricesFault> MakeAffiliatePricesFaultException(AffiliatePricesFault.FaultDetail detail)
        {
            return Make(new AffiliatePricesFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ProductVariationsFault> MakeProductVariationsFaultException(ProductVariationsFault.FaultDetail detail)
        {
            return Make(new ProductVariationsFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<CarrierFault> MakeCarrierFaultException(CarrierFault.FaultDetail detail)
        {
            return Make(new CarrierFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ShippingMethodPriceFault> MakeShippingMethodPriceFaultException(ShippingMethodPriceFault.FaultDetail detail)
        {
            return Make(new ShippingMethodPriceFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ShippingMethodFault> MakeShippingMethodFaultException(ShippingMethodFault.FaultDetail detail)
        {
            return Make(new ShippingMethodFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ShoppingCartsFault> MakeShoppingCartsFaultException(ShoppingCartsFault.FaultDetail detail)
        {
            return Make(new ShoppingCartsFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ShopsFault> MakeShopsFaultException(ShopsFault.FaultDetail detail)
        {
            return Make(new ShopsFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<GiftRegistriesFault> MakeGiftRegistriesFaultException(GiftRegistriesFault.FaultDetail detail)
        {
            return Make(new GiftRegistriesFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<ProductTypeFault> MakeProductTypesFaultException(ProductTypeFault.FaultDetail detail)
        {
            return Make(new ProductTypeFault { Error = detail }, detail.ToString(), null);
        }

        public static FaultException<UsersFault> MakeUsersFaultException(UsersFault.FaultDetail detail)
        {
            return Make(new UsersFault { Error = detail }, detail.ToString(), null);
        }

        /// <summary>
        /// Passing a null reason makes Make fall back to the words of the detail name.
        /// </summary>
        public static FaultException<PromotionsFault> DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail detail)
        {
            return DtoFaultExceptionPromotionsFault(detail, null);
        }

        /// <summary>
        /// The only builder here that lets the caller choose the reason; a null or empty one gives
        /// the default words, and any other text replaces them.
        /// </summary>
        public static FaultException<PromotionsFault> DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail detail, string reason)
        {
            return Make(new PromotionsFault { Error = detail }, detail.ToString(), reason);
        }

        /// <summary>Puts a PascalCase name into words: ShopNotFound gives "Shop not found".</summary>
        public static string GetDefaultFaultDetailReason(string faultDetail)
        {
            // The first pattern splits between a lower-case letter or digit and a capital. The
            // second splits before a capital that starts a word after other capitals, so ABCName
            // gives "ABC Name". A null name throws here.
            string words = Regex.Replace(faultDetail, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
            // Capitalizes the first character and lower-cases the rest, so "ABC Name" ends as "Abc
            // name". An empty name makes Substring throw, and a number-only enum value such as 7
            // stays "7".
            return words.Substring(0, 1).ToUpperInvariant() + words.Substring(1).ToLowerInvariant();
        }

        /// <summary>
        /// Every builder except the validation and unexpected ones ends here. T is the fault
        /// contract type, so the client matches the fault as FaultException&lt;T&gt;.
        /// </summary>
        private static FaultException<T> Make<T>(T fault, string detailName, string reason)
        {
            return new FaultException<T>(fault, new FaultReason(string.IsNullOrEmpty(reason) ? GetDefaultFaultDetailReason(detailName) : reason));
        }
    }
}
