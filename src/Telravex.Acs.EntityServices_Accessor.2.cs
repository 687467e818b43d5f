/*
 * Lets unit tests drive two service classes in the Telravex.Acs.EntityServices assembly through
 * reflection rather than by calling them directly. Each proxy class looks up its target type once,
 * in a static constructor, and keeps it in a static PrivateType field that all of its instances
 * share. A proxy instance wraps a PrivateObject that holds a real service object, either passed to
 * the constructor or built by AttachShadow around an existing object. Each service method puts its
 * single request into a one-element type array and argument array, calls PrivateObject.Invoke by
 * method name, and casts the result back to the expected response type. Because each proxy also
 * implements the matching service interface, tests can pass it anywhere that interface is
 * accepted.
 */
namespace Telravex.Acs.Services
{
    
    
    /// <summary>
    /// The attribute names the full type name being mirrored. The class satisfies
    /// IGiftRegistryService with pass-through methods that hold no logic of their own, so test
    /// behaviour always comes from the wrapped GiftRegistryService object.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.GiftRegistryService")]
    public class GiftRegistryService_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, Telravex.Acs.Services.IGiftRegistryService
    {
        #pragma warning disable 169
        // Cache for the ShadowedType property
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        // Static constructor used to get type information.
		static GiftRegistryService_Accessor()
        {
            // The assembly is given by its full display name and the type by its
            // namespace-qualified name. If either cannot be resolved, the exception thrown here
            // reaches callers as a TypeInitializationException on first use of the class, and
            // every later use of the class fails the same way.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", @"Telravex.Acs.Services.GiftRegistryService");
        }
        #pragma warning restore 169
        
        // Constructor to create shadow with the specified PrivateObject instance.
        public GiftRegistryService_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject)
            : base(privateObject)
        {
        }
        
        // Gets the type of the class that this shadows.
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                // Hands every caller the same cached PrivateType. Static members of the shadowed
                // type can be reached through it without creating a proxy instance.
                return m_privateType;
            }
        }

        // Casts a shadowed object to a GiftRegistryService_Accessor instance.
        public static GiftRegistryService_Accessor AttachShadow(object target)
        {
            // Pairs the given object with the cached PrivateType so that calls resolve against
            // GiftRegistryService members. Each call creates a new proxy, so attaching twice to
            // one target gives two distinct proxies that share the same underlying object and its
            // state.
            return new GiftRegistryService_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// Every method below follows one pattern, traced in full here. The attribute records which
        /// member of the shadowed type this method stands for.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateGiftRegistry@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.CreateGiftRegistryResponse CreateGiftRegistry(Telravex.Acs.Services.Messages.GiftRegistries.CreateGiftRegistryRequest request)
        {
            // Both arrays are sized to the target's parameter count, which is one here. The types
            // array lets Invoke pick the method by exact parameter types, so a null request still
            // binds correctly because its type comes from typeof rather than from the argument's
            // value.
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method CreateGiftRegistry
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.CreateGiftRegistryRequest);
            // args must hold the values in the same order and count as types. A mismatch would
            // make Invoke look for a signature that does not match the intended method.
            args[0] = request;
            // Invoke finds the method named CreateGiftRegistry that takes exactly one
            // CreateGiftRegistryRequest. Because the name is a plain string the compiler does not
            // check, renaming the service method breaks this call only at run time. A null result
            // passes through the cast as null, while a result of any other type throws
            // InvalidCastException.
            return ((Telravex.Acs.Services.Messages.GiftRegistries.CreateGiftRegistryResponse)(this.m_privateObject.Invoke("CreateGiftRegistry", types, args)));
        }

        /// <summary>
        /// Same pack, invoke and cast steps as CreateGiftRegistry, routed to UpdateGiftRegistry
        /// with an UpdateGiftRegistryRequest.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateGiftRegistry@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryResponse UpdateGiftRegistry(Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method UpdateGiftRegistry
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryResponse)(this.m_privateObject.Invoke("UpdateGiftRegistry", types, args)));
        }

        /// <summary>
        /// Only the method name and the request and response types change from the methods above,
        /// and the wrapped object is shared across calls. A registry created through this proxy is
        /// therefore visible here if the service keeps it in that object or in a store behind it.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetGiftRegistry@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryResponse GetGiftRegistry(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetGiftRegistry
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryResponse)(this.m_privateObject.Invoke("GetGiftRegistry", types, args)));
        }

        /// <summary>
        /// The request type alone selects the overload. If the service also had a
        /// GetGiftRegistriesByCustomerId taking a different single parameter, this call would still
        /// bind only to the GetGiftRegistriesByCustomerIdRequest version.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetGiftRegistriesByCustomerId@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistriesByCustomerIdResponse GetGiftRegistriesByCustomerId(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistriesByCustomerIdRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetGiftRegistriesByCustomerId
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistriesByCustomerIdRequest);
            args[0] = request;
            // The proxy adds no checks or conversion of its own beyond the cast. Whatever response
            // object the service builds, including any error state it reports inside the response,
            // reaches the test unchanged.
            return ((Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistriesByCustomerIdResponse)(this.m_privateObject.Invoke("GetGiftRegistriesByCustomerId", types, args)));
        }

        /// <summary>
        /// Item-level operations follow the same routing. Each one calls the method of the same
        /// name on the one wrapped object, so add, get, update and remove calls made through one
        /// proxy all act on the same service instance.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddGiftRegistryItem@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemResponse AddGiftRegistryItem(Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method AddGiftRegistryItem
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemResponse)(this.m_privateObject.Invoke("AddGiftRegistryItem", types, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetGiftRegistryItems@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemsResponse GetGiftRegistryItems(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemsRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetGiftRegistryItems
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemsRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemsResponse)(this.m_privateObject.Invoke("GetGiftRegistryItems", types, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RemoveGiftRegistryItem@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryItemResponse RemoveGiftRegistryItem(Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryItemRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method RemoveGiftRegistryItem
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryItemRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryItemResponse)(this.m_privateObject.Invoke("RemoveGiftRegistryItem", types, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RemoveGiftRegistry@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryResponse RemoveGiftRegistry(Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method RemoveGiftRegistry
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.RemoveGiftRegistryResponse)(this.m_privateObject.Invoke("RemoveGiftRegistry", types, args)));
        }

        /// <summary>
        /// The method name and the request type differ here. The call goes to a method named
        /// UpdateGiftRegistryItem whose single parameter is an
        /// UpdateGiftRegistryItemRequestedQuantityRequest, and the cast expects an
        /// UpdateGiftRegistryItemRequestedQuantityResponse.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateGiftRegistryItem@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryItemRequestedQuantityResponse UpdateGiftRegistryItem(Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryItemRequestedQuantityRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method UpdateGiftRegistryItem
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryItemRequestedQuantityRequest);
            args[0] = request;
            // Both the name string and the parameter type must match the service method. Renaming
            // the method or changing its request type on the service side breaks this proxy
            // without any compile error.
            return ((Telravex.Acs.Services.Messages.GiftRegistries.UpdateGiftRegistryItemRequestedQuantityResponse)(this.m_privateObject.Invoke("UpdateGiftRegistryItem", types, args)));
        }

        /// <summary>
        /// Same single-request routing, to SearchGiftRegistries, casting the result to
        /// SearchGiftRegistriesResponse.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchGiftRegistries@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.SearchGiftRegistriesResponse SearchGiftRegistries(Telravex.Acs.Services.Messages.GiftRegistries.SearchGiftRegistriesRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method SearchGiftRegistries
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.SearchGiftRegistriesRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.SearchGiftRegistriesResponse)(this.m_privateObject.Invoke("SearchGiftRegistries", types, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddGiftRegistryItemNote@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemNoteResponse AddGiftRegistryItemNote(Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemNoteRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method AddGiftRegistryItemNote
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemNoteRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.AddGiftRegistryItemNoteResponse)(this.m_privateObject.Invoke("AddGiftRegistryItemNote", types, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetGiftRegistryItemNote@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemNoteResponse GetGiftRegistryItemNote(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemNoteRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetGiftRegistryItemNote
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemNoteRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.GetGiftRegistryItemNoteResponse)(this.m_privateObject.Invoke("GetGiftRegistryItemNote", types, args)));
        }

        /// <summary>
        /// The last gift registry method, routed to GetOrdersByGiftRegistryItem. Like the others it
        /// relies only on the wrapped object and the cached PrivateType, so it can be called in any
        /// order relative to the other methods.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetOrdersByGiftRegistryItem@1")]
        public Telravex.Acs.Services.Messages.GiftRegistries.GetOrdersByGiftRegistryItemResponse GetOrdersByGiftRegistryItem(Telravex.Acs.Services.Messages.GiftRegistries.GetOrdersByGiftRegistryItemRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetOrdersByGiftRegistryItem
            types[0] = typeof(Telravex.Acs.Services.Messages.GiftRegistries.GetOrdersByGiftRegistryItemRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.GiftRegistries.GetOrdersByGiftRegistryItemResponse)(this.m_privateObject.Invoke("GetOrdersByGiftRegistryItem", types, args)));
        }
    }
    
    /// <summary>
    /// Same shape as the gift registry proxy, but mirroring ProductTypingService and implementing
    /// IProductTypingService. It has its own static PrivateType, separate from the one above
    /// because static fields belong to each class.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.ProductTypingService")]
    public class ProductTypingService_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, Telravex.Acs.Services.IProductTypingService
    {
        #pragma warning disable 169
        // Cache for the ShadowedType property
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        // Static constructor used to get type information.
		static ProductTypingService_Accessor()
        {
            // Resolved from the same assembly as GiftRegistryService, with only the type name
            // changed. A failure here affects only this class's type initializer, not the gift
            // registry proxy.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", @"Telravex.Acs.Services.ProductTypingService");
        }
        #pragma warning restore 169
        
        // Constructor to create shadow with the specified PrivateObject instance.
        public ProductTypingService_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject)
            : base(privateObject)
        {
        }
        
        // Gets the type of the class that this shadows.
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        // Casts a shadowed object to a ProductTypingService_Accessor instance.
        public static ProductTypingService_Accessor AttachShadow(object target)
        {
            // Like the gift registry AttachShadow, it wraps target together with this class's own
            // cached PrivateType. Calls are then resolved against ProductTypingService members.
            return new ProductTypingService_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// Each product typing method uses the same pack, invoke and cast steps as the gift
        /// registry methods, with request and response types from the ProductTyping messages
        /// namespace.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetProductTypes@1")]
        public Telravex.Acs.Services.Messages.ProductTyping.GetProductTypesResponse GetProductTypes(Telravex.Acs.Services.Messages.ProductTyping.GetProductTypesRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetProductTypes
            types[0] = typeof(Telravex.Acs.Services.Messages.ProductTyping.GetProductTypesRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.ProductTyping.GetProductTypesResponse)(this.m_privateObject.Invoke("GetProductTypes", types, args)));
        }

        /// <summary>
        /// Differs from GetProductTypes only by name and request type. The two are told apart by
        /// the name string and the parameter type passed to Invoke, so the matching pair must be
        /// kept together.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetProductType@1")]
        public Telravex.Acs.Services.Messages.ProductTyping.GetProductTypeResponse GetProductType(Telravex.Acs.Services.Messages.ProductTyping.GetProductTypeRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetProductType
            types[0] = typeof(Telravex.Acs.Services.Messages.ProductTyping.GetProductTypeRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.ProductTyping.GetProductTypeResponse)(this.m_privateObject.Invoke("GetProductType", types, args)));
        }

        /// <summary>
        /// GetTypingInformation and SaveTypingInformation take different request types but both
        /// cast their result to TypingInformationResponse. If either service method returns another
        /// type, its cast throws InvalidCastException.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetTypingInformation@1")]
        public Telravex.Acs.Services.Messages.ProductTyping.TypingInformationResponse GetTypingInformation(Telravex.Acs.Services.Messages.ProductTyping.GetTypingInformationRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method GetTypingInformation
            types[0] = typeof(Telravex.Acs.Services.Messages.ProductTyping.GetTypingInformationRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.ProductTyping.TypingInformationResponse)(this.m_privateObject.Invoke("GetTypingInformation", types, args)));
        }

        /// <summary>
        /// Shares its response type with GetTypingInformation, but Invoke is given
        /// SaveTypingInformationRequest, so the save path binds only to the method taking that
        /// request.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SaveTypingInformation@1")]
        public Telravex.Acs.Services.Messages.ProductTyping.TypingInformationResponse SaveTypingInformation(Telravex.Acs.Services.Messages.ProductTyping.SaveTypingInformationRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method SaveTypingInformation
            types[0] = typeof(Telravex.Acs.Services.Messages.ProductTyping.SaveTypingInformationRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.ProductTyping.TypingInformationResponse)(this.m_privateObject.Invoke("SaveTypingInformation", types, args)));
        }

        /// <summary>
        /// Create, modify and delete calls all act on the single wrapped ProductTypingService
        /// object, so any state the service keeps carries over between them within one proxy.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateProductType@1")]
        public Telravex.Acs.Services.Messages.ProductTyping.CreateProductTypeResponse CreateProductType(Telravex.Acs.Services.Messages.ProductTyping.CreateProductTypeRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method CreateProductType
            types[0] = typeof(Telravex.Acs.Services.Messages.ProductTyping.CreateProductTypeRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.ProductTyping.CreateProductTypeResponse)(this.m_privateObject.Invoke("CreateProductType", types, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ModifyProductType@1")]
        public Telravex.Acs.Services.Messages.ProductTyping.ModifyProductTypeResponse ModifyProductType(Telravex.Acs.Services.Messages.ProductTyping.ModifyProductTypeRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method ModifyProductType
            types[0] = typeof(Telravex.Acs.Services.Messages.ProductTyping.ModifyProductTypeRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.ProductTyping.ModifyProductTypeResponse)(this.m_privateObject.Invoke("ModifyProductType", types, args)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteProductType@1")]
        public Telravex.Acs.Services.Messages.ProductTyping.DeleteProductTypeResponse DeleteProductType(Telravex.Acs.Services.Messages.ProductTyping.DeleteProductTypeRequest request)
        {
            System.Type[] types = new System.Type[1];
            object[] args = new object[1];
            // Arguments for shadowed method DeleteProductType
            types[0] = typeof(Telravex.Acs.Services.Messages.ProductTyping.DeleteProductTypeRequest);
            args[0] = request;
            // The name DeleteProductType together with the DeleteProductTypeRequest type selects
            // the target. An overload with a different parameter type would not be chosen here,
            // and a missing match fails only when the test runs.
            return ((Telravex.Acs.Services.Messages.ProductTyping.DeleteProductTypeResponse)(this.m_privateObject.Invoke("DeleteProductType", types, args)));
        }
    }
}
