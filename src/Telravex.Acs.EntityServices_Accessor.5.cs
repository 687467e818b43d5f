/*
 * Lets test code call members of the ShoppingCartService class in the entity-services assembly,
 * non-public ones included, through typed methods that match IShoppingCartService. Each wrapper
 * packs its parameters into a Type array and an object array. It hands them, with the target
 * method name, to the PrivateObject held by BaseShadow, which finds the method by reflection and
 * runs it on the wrapped instance. The returned object is then cast back to the declared result
 * type. An accessor must wrap an existing service instance, through the constructor or
 * AttachShadow, before any wrapper is called.
 */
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
        /// Shared by every accessor instance and set once from the assembly and full type name
        /// strings; those strings must match the real assembly and type for any wrapper to reach
        /// its target.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static ShoppingCartService_Accessor() {
            ShoppingCartService_Accessor.m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ShoppingCartService");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShoppingCartService_Accessor"/> class
        /// that can be used to access <see cref="Telravex.Acs.Services.ShoppingCartService"/>.PrivateObject parameter.
        ///</summary>
        public ShoppingCartService_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>
        /// Gets a <see cref="T:PrivateType"/> object that could be used to access members.
        ///</summary>
        public static PrivateType ShadowedType {
            // Hands out the same shared PrivateType, so tests can reach static members of the
            // service without wrapping an instance.
            get {
                return ShoppingCartService_Accessor.m_privateType;
            }
        }
        
        /// <summary>
        /// The PrivateObject is built with the shared PrivateType, so calls bind to
        /// ShoppingCartService members even though target arrives typed only as object.
        /// </summary>
        public static ShoppingCartService_Accessor AttachShadow(object target) {
            return new ShoppingCartService_Accessor(new PrivateObject(target, ShoppingCartService_Accessor.m_privateType));
        }
        
        /// <summary>
        /// The attribute names the shadowed member, and the number after the @ equals the wrapper's
        /// parameter count, here four.
        /// </summary>
        [ShadowingAttribute("GetShoppingCart@4")]
        public GetShoppingCartFromIdResponse GetShoppingCart(long shoppingCartId, long ShopId, string currencyCode, string locale) {
            // Invoke picks the target method by these declared types, not by the runtime types of
            // the arguments, so a null currencyCode or locale still matches. For example,
            // GetShoppingCart(7, 3, "USD", "en-US") sends types {long, long, string, string} and
            // args {7L, 3L, "USD", "en-US"}, with the two longs boxed into object slots.
            Type[] types = new Type[4];
            object[] args = new object[4];
            types[0] = typeof(long);
            types[1] = typeof(long);
            types[2] = typeof(string);
            types[3] = typeof(string);
            args[0] = shoppingCartId;
            args[1] = ShopId;
            args[2] = currencyCode;
            args[3] = locale;
            // Invoke returns object. The cast passes a null result through as null and throws
            // InvalidCastException if the target returned a different type.
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCart", types, args)));
        }
        
        /// <summary>
        /// Single-request wrappers follow one pattern: a one-slot types array holding the request's
        /// declared type, so a null request still matches the one-parameter target.
        /// </summary>
        [ShadowingAttribute("CreateShoppingCart@1")]
        public CreateShoppingCartResponse CreateShoppingCart(CreateShoppingCartRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(CreateShoppingCartRequest);
            args[0] = request;
            return ((CreateShoppingCartResponse)(this.m_privateObject.Invoke("CreateShoppingCart", types, args)));
        }
        
        /// <summary>
        /// Only the method name string and the request type differ from the other single-request
        /// wrappers; a typo in the name string fails only when the call runs.
        /// </summary>
        [ShadowingAttribute("SetCustomerOnShoppingCart@1")]
        public SetCustomerOnShoppingCartResponse SetCustomerOnShoppingCart(SetCustomerOnShoppingCartRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(SetCustomerOnShoppingCartRequest);
            args[0] = request;
            return ((SetCustomerOnShoppingCartResponse)(this.m_privateObject.Invoke("SetCustomerOnShoppingCart", types, args)));
        }
        
        [ShadowingAttribute("GetShoppingCartFromCustomer@1")]
        public GetShoppingCartFromCustomerResponse GetShoppingCartFromCustomer(GetShoppingCartFromCustomerRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetShoppingCartFromCustomerRequest);
            args[0] = request;
            return ((GetShoppingCartFromCustomerResponse)(this.m_privateObject.Invoke("GetShoppingCartFromCustomer", types, args)));
        }
        
        /// <summary>
        /// Gives the same response type as GetShoppingCart but passes a request object plus the
        /// shop id. Each types slot must line up with its args slot, or the lookup targets the
        /// wrong signature.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartFromId@2")]
        public GetShoppingCartFromIdResponse GetShoppingCartFromId(GetShoppingCartFromIdRequest request, long ShopId) {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(GetShoppingCartFromIdRequest);
            types[1] = typeof(long);
            args[0] = request;
            args[1] = ShopId;
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCartFromId", types, args)));
        }
        
        /// <summary>
        /// Promotion may be null and still resolve, since types[2] fixes its type as
        /// AppliedPromotion. The four slots follow the target's parameter order: request, shop,
        /// promotion, customer.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartFromIdWithPromocode@4")]
        public GetShoppingCartFromIdResponse GetShoppingCartFromIdWithPromocode(GetShoppingCartFromIdRequest request, long ShopId, AppliedPromotion Promotion, long customerId) {
            Type[] types = new Type[4];
            object[] args = new object[4];
            types[0] = typeof(GetShoppingCartFromIdRequest);
            types[1] = typeof(long);
            types[2] = typeof(AppliedPromotion);
            types[3] = typeof(long);
            args[0] = request;
            args[1] = ShopId;
            args[2] = Promotion;
            args[3] = customerId;
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCartFromIdWithPromocode", types, args)));
        }
        
        /// <summary>
        /// Returns the target's list of LineItem directly rather than a response message. The cast
        /// is a reference conversion, so the caller gets the same list object the target returned.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartLineItems@2")]
        public System.Collections.Generic.List<Telravex.Acs.Dto.ShoppingCarts.LineItem> GetShoppingCartLineItems(GetShoppingCartFromIdRequest request, long ShopId) {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(GetShoppingCartFromIdRequest);
            types[1] = typeof(long);
            args[0] = request;
            args[1] = ShopId;
            return ((System.Collections.Generic.List<Telravex.Acs.Dto.ShoppingCarts.LineItem>)(this.m_privateObject.Invoke("GetShoppingCartLineItems", types, args)));
        }
        
        /// <summary>
        /// Separate from GetShoppingCartFromCustomer above: it invokes a different target name with
        /// its own request and response types.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartIdFromCustomer@1")]
        public GetShoppingCartIdFromCustomerResponse GetShoppingCartIdFromCustomer(GetShoppingCartIdFromCustomerRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetShoppingCartIdFromCustomerRequest);
            args[0] = request;
            return ((GetShoppingCartIdFromCustomerResponse)(this.m_privateObject.Invoke("GetShoppingCartIdFromCustomer", types, args)));
        }
        
        [ShadowingAttribute("GetLineItems@1")]
        public GetLineItemsResponse GetLineItems(GetLineItemsRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetLineItemsRequest);
            args[0] = request;
            return ((GetLineItemsResponse)(this.m_privateObject.Invoke("GetLineItems", types, args)));
        }
        
        /// <summary>
        /// A response of the wrong runtime type surfaces here as an InvalidCastException from the
        /// cast, not inside the service.
        /// </summary>
        [ShadowingAttribute("GetLineItemCount@1")]
        public GetLineItemCountResponse GetLineItemCount(GetLineItemCountRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetLineItemCountRequest);
            args[0] = request;
            return ((GetLineItemCountResponse)(this.m_privateObject.Invoke("GetLineItemCount", types, args)));
        }
        
        /// <summary>
        /// The request object goes to the target as the same reference, so any changes the target
        /// makes to it are visible to the test afterwards.
        /// </summary>
        [ShadowingAttribute("AssociateLineItems@1")]
        public AssociateLineItemsResponse AssociateLineItems(AssociateLineItemsRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(AssociateLineItemsRequest);
            args[0] = request;
            return ((AssociateLineItemsResponse)(this.m_privateObject.Invoke("AssociateLineItems", types, args)));
        }
        
        [ShadowingAttribute("CreateRecurringItem@1")]
        public CreateRecurringItemResponse CreateRecurringItem(CreateRecurringItemRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(CreateRecurringItemRequest);
            args[0] = request;
            return ((CreateRecurringItemResponse)(this.m_privateObject.Invoke("CreateRecurringItem", types, args)));
        }
        
        [ShadowingAttribute("AssociateAffiliates@1")]
        public AssociateAffiliatesResponse AssociateAffiliates(AssociateAffiliatesRequest request) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(AssociateAffiliatesRequest);
            args[0] = request;
            return ((AssociateAffiliatesResponse)(this.m_privateObject.Invoke("AssociateAffiliates", types, args)));
        }
        
        /// <summary>
        /// It has the same parameter shape and return type as GetShoppingCartFromId, so only the
        /// name string passed to Invoke decides which service method runs.
        /// </summary>
        [ShadowingAttribute("GetShoppingCartForAdminCheckout@2")]
        public GetShoppingCartFromIdResponse GetShoppingCartForAdminCheckout(GetShoppingCartFromIdRequest request, long shopId) {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(GetShoppingCartFromIdRequest);
            types[1] = typeof(long);
            args[0] = request;
            args[1] = shopId;
            return ((GetShoppingCartFromIdResponse)(this.m_privateObject.Invoke("GetShoppingCartForAdminCheckout", types, args)));
        }
    }
}
