/*
 * Builds XML namespace strings by appending a lower-case area segment to a common root URI. Every
 * value ends with a slash, so each longer string nests under a shorter one. Because the values are
 * const concatenations, the compiler joins them, and editing the root changes every value at once.
 */
namespace Telravex.Acs.EntityServices
{
    /// <summary>
    /// The XML namespaces of the data contracts, one per area, each under the namespace of the data transfer objects.
    /// </summary>
    public static class Namespaces
    {
        /// <summary>
        /// The trailing slash here is what keeps each appended segment a separate path level. For
        /// example, EntityServicesDto is this root followed by "dto/".
        /// </summary>
        public const string EntityServices = "http://schemas.telravex.com/acs/entityservices/";
        public const string EntityServicesDto = EntityServices + "dto/";
        /// <summary>
        /// A new area follows this pattern: EntityServicesDto plus a lower-case segment that ends
        /// in a slash.
        /// </summary>
        public const string EntityServicesDtoAffiliates = EntityServicesDto + "affiliates/";
        public const string EntityServicesDtoContacts = EntityServicesDto + "contacts/";
        public const string EntityServicesDtoCurrency = EntityServicesDto + "currency/";
        public const string EntityServicesDtoDepartments = EntityServicesDto + "departments/";
        public const string EntityServicesDtoDiscounts = EntityServicesDto + "discounts/";
        public const string EntityServicesDtoOrders = EntityServicesDto + "orders/";
        /// <summary>
        /// A data contract namespace becomes part of the serialized XML. Changing any of these
        /// strings therefore changes the element names that senders and readers must agree on.
        /// </summary>
        public const string EntityServicesDtoGiftRegistries = EntityServicesDto + "giftregistries/";
        public const string EntityServicesDtoProducts = EntityServicesDto + "products/";
        public const string EntityServicesDtoProductVariationPrices = EntityServicesDto + "productvariationprices/";
        public const string EntityServicesDtoProductVariations = EntityServicesDto + "productvariations/";
        public const string EntityServicesDtoPromotions = EntityServicesDto + "promotions/";
        public const string EntityServicesDtoShoppingCarts = EntityServicesDto + "shoppingcarts/";
        public const string EntityServicesDtoUsers = EntityServicesDto + "users/";
        public const string EntityServicesDtoShippingMethods = EntityServicesDto + "shippingmethods/";
        public const string EntityServicesDtoCarriers = EntityServicesDto + "carriers/";
    }
}
