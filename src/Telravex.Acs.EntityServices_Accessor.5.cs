namespace Telravex.Acs.Services {
    using System;
    using Telravex.Acs.Services.Messages.Promotions;
    using Telravex.Acs.Services.Messages.ShoppingCarts;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///Accessor for ShoppingCartService_Accessor
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.ShoppingCartService")]
    public class ShoppingCartService_Accessor : BaseShadow , Telravex.Acs.Services.IShoppingCartService {
        
        /// <summary>
        /// Shared by all instances; AttachShadow and ShadowedType both depend on it being set by
        /// the static constructor before any use.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static ShoppingCartService_Accessor() {
            // The type is resolved by assembly and full type name strings at runtime, so renaming
            // or moving ShoppingCartService, or changing its assembly's name, version or key,
            // breaks every accessor only when a test runs, not at build time.
            ShoppingCartService_Accessor.m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ShoppingCartService");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShoppingCartService_Accessor"/> class
        /// that can be used to access <see cref="Telravex.Acs.Services.ShoppingCartService"/>.PrivateObject parameter.
        ///</summary>
        public ShoppingCartService_Accessor(PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        /// Gets a <see cref="T:PrivateType"/> object that could be used to access members.
        ///</summary>
        public static PrivateType ShadowedType {
            // Lets tests reach static members of ShoppingCartService without needing an instance.
            get {
                return ShoppingCartService_Accessor.m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing service instance so tests can reach its non-public members; the object
        /// passed in must be a ShoppingCartService, or calls through the wrapper will fail at
        /// runtime.
        /// </summary>
        public static ShoppingCartService_Accessor AttachShadow(object a) {
            return new ShoppingCartService_Accessor(new PrivateObject(a, ShoppingCartService_Accessor.m_privateType));
        }
        
        [ShadowingAttribute("GetShoppingCart@4")]
        public GetShoppingCartFromIdResponse GetShoppingCart(long shoppingCartId, long ShopId, string currencyCode, string locale) {
            // The Type array picks the overload by exact parameter types and order, so it must
            // match the target's signature; a mismatch is found only when the call is made.
            Type[] a = new Type[4];
            object[] b = new object[4];
            a[0] = typeof(long);
            a[1] = typeof(long);
            a[2] = typeof(string);
            a[3] = typeof(string);
            // Values are boxed into the argument array in the same order as the Type array;
            // swapping shoppingCartId and ShopId would still compile and resolve, since both are
            // long.
            b[0] = shoppingCartId;
            b[1] = ShopId;
            b[2] = currencyCode;
            b[3] = locale;
            // Invoke returns object, so the cast fails at runtime if the target's return type
            // changes.
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCart", a, b)));
        }
        
        [ShadowingAttribute("CreateShoppingCart@1")]
        public CreateShoppingCartResponse CreateShoppingCart(CreateShoppingCartRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(CreateShoppingCartRequest);
            b[0] = request;
            return ((CreateShoppingCartResponse)(this.m_privateObject.Invoke("CreateShoppingCart", a, b)));
        }
        
        [ShadowingAttribute("SetCustomerOnShoppingCart@1")]
        public SetCustomerOnShoppingCartResponse SetCustomerOnShoppingCart(SetCustomerOnShoppingCartRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(SetCustomerOnShoppingCartRequest);
            b[0] = request;
            return ((SetCustomerOnShoppingCartResponse)(this.m_privateObject.Invoke("SetCustomerOnShoppingCart", a, b)));
        }
        
        [ShadowingAttribute("GetShoppingCartFromCustomer@1")]
        public GetShoppingCartFromCustomerResponse GetShoppingCartFromCustomer(GetShoppingCartFromCustomerRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(GetShoppingCartFromCustomerRequest);
            b[0] = request;
            return ((GetShoppingCartFromCustomerResponse)(this.m_privateObject.Invoke("GetShoppingCartFromCustomer", a, b)));
        }
        
        [ShadowingAttribute("GetShoppingCartFromId@2")]
        public GetShoppingCartFromIdResponse GetShoppingCartFromId(GetShoppingCartFromIdRequest request, long ShopId) {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(GetShoppingCartFromIdRequest);
            a[1] = typeof(long);
            b[0] = request;
            b[1] = ShopId;
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCartFromId", a, b)));
        }
        
        /// <summary>
        /// Argument order is request, shop, promotion, customer; the two long parameters can be
        /// confused without any error.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartFromIdWithPromocode@4")]
        public GetShoppingCartFromIdResponse GetShoppingCartFromIdWithPromocode(GetShoppingCartFromIdRequest request, long ShopId, AppliedPromotion Promotion, long customerId) {
            Type[] a = new Type[4];
            object[] b = new object[4];
            a[0] = typeof(GetShoppingCartFromIdRequest);
            a[1] = typeof(long);
            a[2] = typeof(AppliedPromotion);
            a[3] = typeof(long);
            b[0] = request;
            b[1] = ShopId;
            b[2] = Promotion;
            // customerId goes last, matching the fourth Type entry.
            b[3] = customerId;
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCartFromIdWithPromocode", a, b)));
        }
        
        /// <summary>
        /// Returns the service's list as is, so a test sees the same list object the service
        /// returned.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartLineItems@2")]
        public System.Collections.Generic.List<Telravex.Acs.Dto.ShoppingCarts.LineItem> GetShoppingCartLineItems(GetShoppingCartFromIdRequest request, long ShopId) {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(GetShoppingCartFromIdRequest);
            a[1] = typeof(long);
            b[0] = request;
            b[1] = ShopId;
            // The cast names the generic list type in full; it must match the target's return type
            // exactly, since a List of a different element type will not cast.
            return ((System.Collections.Generic.List<Telravex.Acs.Dto.ShoppingCarts.LineItem>)(this.m_privateObject.Invoke("GetShoppingCartLineItems", a, b)));
        }
        
        [ShadowingAttribute("GetShoppingCartIdFromCustomer@1")]
        public GetShoppingCartIdFromCustomerResponse GetShoppingCartIdFromCustomer(GetShoppingCartIdFromCustomerRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(GetShoppingCartIdFromCustomerRequest);
            b[0] = request;
            return ((GetShoppingCartIdFromCustomerResponse)(this.m_privateObject.Invoke("GetShoppingCartIdFromCustomer", a, b)));
        }
        
        [ShadowingAttribute("GetLineItems@1")]
        public GetLineItemsResponse GetLineItems(GetLineItemsRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(GetLineItemsRequest);
            b[0] = request;
            return ((GetLineItemsResponse)(this.m_privateObject.Invoke("GetLineItems", a, b)));
        }
        
        [ShadowingAttribute("GetLineItemCount@1")]
        public GetLineItemCountResponse GetLineItemCount(GetLineItemCountRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(GetLineItemCountRequest);
            b[0] = request;
            return ((GetLineItemCountResponse)(this.m_privateObject.Invoke("GetLineItemCount", a, b)));
        }
        
        [ShadowingAttribute("AssociateLineItems@1")]
        public AssociateLineItemsResponse AssociateLineItems(AssociateLineItemsRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(AssociateLineItemsRequest);
            b[0] = request;
            return ((AssociateLineItemsResponse)(this.m_privateObject.Invoke("AssociateLineItems", a, b)));
        }
        
        [ShadowingAttribute("CreateRecurringItem@1")]
        public CreateRecurringItemResponse CreateRecurringItem(CreateRecurringItemRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(CreateRecurringItemRequest);
            b[0] = request;
            return ((CreateRecurringItemResponse)(this.m_privateObject.Invoke("CreateRecurringItem", a, b)));
        }
        
        [ShadowingAttribute("AssociateAffiliates@1")]
        public AssociateAffiliatesResponse AssociateAffiliates(AssociateAffiliatesRequest request) {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(AssociateAffiliatesRequest);
            b[0] = request;
            return ((AssociateAffiliatesResponse)(this.m_privateObject.Invoke("AssociateAffiliates", a, b)));
        }
        
        /// <summary>
        /// Same parameter shape as GetShoppingCartFromId, so a wrong method name string here would
        /// silently call a different operation if names were swapped.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartForAdminCheckout@2")]
        public GetShoppingCartFromIdResponse GetShoppingCartForAdminCheckout(GetShoppingCartFromIdRequest request, long shopId) {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(GetShoppingCartFromIdRequest);
            a[1] = typeof(long);
            b[0] = request;
            b[1] = shopId;
            // The method name string is matched at runtime; renaming the service method without
            // updating this string fails only when the test runs.
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCartForAdminCheckout", a, b)));
        }
    }
}
