/*
 * Wraps instances of four service classes in typed accessors that forward each interface call by
 * reflection through the MSTest PrivateType and PrivateObject helpers. Each accessor's static
 * constructor resolves its target type once from an assembly display name and a full type name,
 * and AttachShadow pairs a caller-supplied instance with that resolved type. Every forwarding
 * method packs its parameter types and argument values into two parallel arrays and asks the
 * private object to invoke the method of the same name. It then casts the returned object to the
 * declared response type, or drops it for void operations. The accessors share no state with one
 * another; each class holds its own static type handle.
 */
namespace Telravex.Acs.Services
{
    using System;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Carriers;
    using Telravex.Acs.Services.Messages.Currencies;
    using Telravex.Acs.Services.Messages.ERPIntegrations;
    using Telravex.Acs.Services.Messages.Orders;
    using Telravex.Exceptions;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    /// <summary>
    /// Implements ICurrencyService, so a test can pass it wherever that interface is expected,
    /// while the work of each call is done by the wrapped currency service instance through a
    /// lookup by name. Instances come from AttachShadow, or from the constructor when a
    /// PrivateObject has already been built.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.CurrencyService")]
    public class CurrencyService_Accessor : BaseShadow, ICurrencyService
    {
        
        /// <summary>
        /// Shared by every instance of this accessor and set once by the static constructor.
        /// AttachShadow and ShadowedType both read it, so the type must resolve before either one
        /// is usable. Each accessor class declares its own copy, so the currency, carrier, ERP and
        /// order handles never overwrite one another.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// The runtime runs this once per application domain, before the first use of ShadowedType,
        /// AttachShadow or the constructor. If it throws, the class stays unusable for the rest of
        /// that domain, and each later touch raises TypeInitializationException.
        /// </summary>
        static CurrencyService_Accessor()
        {
            // The first argument is an assembly display name that carries version, culture and
            // public key token, and the second is the namespace-qualified type name. Renaming the
            // assembly or the service type makes resolution fail here, at type initialization,
            // rather than at an individual call.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.CurrencyService");
        }
        
        /// <summary>
        /// Takes a PrivateObject that already wraps the target. All later name lookups in the
        /// forwarding methods run against whatever that object wraps, so it has to be built for the
        /// currency service type.
        /// </summary>
        public CurrencyService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        /// <summary>
        /// Gives tests the resolved type handle, so they can reach static members of the shadowed
        /// service without needing an instance.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds target to m_privateType, so member lookups follow the shadowed type. The target is
        /// expected to be an instance of that type, for example a currency service the test created
        /// itself.
        /// </summary>
        public static CurrencyService_Accessor AttachShadow(object target)
        {
            return new CurrencyService_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("CreateCurrency@1")]
        public global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyResponse CreateCurrency(global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyRequest request)
        {
            // Invoke matches on the method name plus this parameter-type list. If the service
            // method's parameter type changes, the lookup fails at run time and not at compile
            // time.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyRequest);
            args[0] = request;
            // Invoke returns object. The cast gives null when the service returns null, and throws
            // InvalidCastException if the service returns an object of some other type.
            return ((global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyResponse)(m_privateObject.Invoke("CreateCurrency", types, args)));
        }
        
        [ShadowingAttribute("UpdateCurrency@1")]
        public global::Telravex.Acs.Services.Messages.Currencies.UpdateCurrencyResponse UpdateCurrency(global::Telravex.Acs.Services.Messages.Currencies.UpdateCurrencyRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // Sizing both arrays at one and filling index zero keeps the type list and the
            // argument list aligned, which Invoke needs in order to pair each value with its
            // declared parameter type.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Currencies.UpdateCurrencyRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Currencies.UpdateCurrencyResponse)(m_privateObject.Invoke("UpdateCurrency", types, args)));
        }
        
        [ShadowingAttribute("DeleteCurrency@1")]
        public global::Telravex.Acs.Services.Messages.Currencies.DeleteCurrencyResponse DeleteCurrency(global::Telravex.Acs.Services.Messages.Currencies.DeleteCurrencyRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Currencies.DeleteCurrencyRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Currencies.DeleteCurrencyResponse)(m_privateObject.Invoke("DeleteCurrency", types, args)));
        }
        
        [ShadowingAttribute("ReadCurrencyByCode@1")]
        public global::Telravex.Acs.Services.Messages.Currencies.ReadCurrencyByCodeResponse ReadCurrencyByCode(global::Telravex.Acs.Services.Messages.Currencies.ReadCurrencyByCodeRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Currencies.ReadCurrencyByCodeRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Currencies.ReadCurrencyByCodeResponse)(m_privateObject.Invoke("ReadCurrencyByCode", types, args)));
        }
        
        [ShadowingAttribute("ReadCurrencies@1")]
        public global::Telravex.Acs.Services.Messages.Currencies.ReadCurrenciesResponse ReadCurrencies(global::Telravex.Acs.Services.Messages.Currencies.ReadCurrenciesRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Currencies.ReadCurrenciesRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Currencies.ReadCurrenciesResponse)(m_privateObject.Invoke("ReadCurrencies", types, args)));
        }
        
        [ShadowingAttribute("ReadAllCurrencies@1")]
        public global::Telravex.Acs.Services.Messages.Currencies.ReadAllCurrenciesResponse ReadAllCurrencies(global::Telravex.Acs.Services.Messages.Currencies.ReadAllCurrenciesRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Currencies.ReadAllCurrenciesRequest);
            args[0] = request;
            // The string must name the service method exactly. A typo compiles but only fails when
            // the test runs this wrapper.
            return ((global::Telravex.Acs.Services.Messages.Currencies.ReadAllCurrenciesResponse)(m_privateObject.Invoke("ReadAllCurrencies", types, args)));
        }
        
        [ShadowingAttribute("GetCurrencyIdByCode@1")]
        public global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyResponse GetCurrencyIdByCode(global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The lookup asks for a GetCurrencyIdByCode that takes a CreateCurrencyRequest, so the
            // service method must accept exactly that type. Callers of this wrapper therefore
            // build a CreateCurrencyRequest, not a ReadCurrencyByCodeRequest.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyRequest);
            args[0] = request;
            // The result is cast to CreateCurrencyResponse, the same type CreateCurrency returns,
            // so callers read the outcome from that type's members.
            return ((global::Telravex.Acs.Services.Messages.Currencies.CreateCurrencyResponse)(m_privateObject.Invoke("GetCurrencyIdByCode", types, args)));
        }
    }
    
    /// <summary>
    /// Implements ICarrierService for tests and forwards each carrier operation by name to the
    /// wrapped instance. The one member with two overloads is kept apart by its ShadowingAttribute
    /// suffix and by the type list it passes to Invoke.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.CarrierService")]
    public class CarrierService_Accessor : BaseShadow, ICarrierService
    {
        
        /// <summary>
        /// Per-class static handle, filled once by the static constructor below and read by
        /// AttachShadow and ShadowedType.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static CarrierService_Accessor()
        {
            // Resolves the carrier service type from the same assembly as the other accessors. A
            // failure here surfaces as TypeInitializationException on first use of this class.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.CarrierService");
        }
        
        public CarrierService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static CarrierService_Accessor AttachShadow(object target)
        {
            // The new PrivateObject ties target to the carrier service type, so later Invoke calls
            // look for carrier members on it.
            return new CarrierService_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("CreateCarrier@1")]
        public global::Telravex.Acs.Services.Messages.Carriers.CreateCarrierResponse CreateCarrier(global::Telravex.Acs.Services.Messages.Carriers.CreateCarrierRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The type list selects the one-parameter CreateCarrier overload.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Carriers.CreateCarrierRequest);
            args[0] = request;
            // The cast follows the same rule as the other wrappers: null passes through, and a
            // mismatched type throws InvalidCastException.
            return ((global::Telravex.Acs.Services.Messages.Carriers.CreateCarrierResponse)(m_privateObject.Invoke("CreateCarrier", types, args)));
        }
        
        [ShadowingAttribute("UpdateCarrier@1")]
        public global::Telravex.Acs.Services.Messages.Carriers.UpdateCarrierResponse UpdateCarrier(global::Telravex.Acs.Services.Messages.Carriers.UpdateCarrierRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Carriers.UpdateCarrierRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Carriers.UpdateCarrierResponse)(m_privateObject.Invoke("UpdateCarrier", types, args)));
        }
        
        [ShadowingAttribute("DeleteCarrier@1")]
        public global::Telravex.Acs.Services.Messages.Carriers.DeleteCarrierResponse DeleteCarrier(global::Telravex.Acs.Services.Messages.Carriers.DeleteCarrierRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Carriers.DeleteCarrierRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Carriers.DeleteCarrierResponse)(m_privateObject.Invoke("DeleteCarrier", types, args)));
        }
        
        [ShadowingAttribute("GetCarrier@1")]
        public global::Telravex.Acs.Services.Messages.Carriers.GetCarrierResponse GetCarrier(global::Telravex.Acs.Services.Messages.Carriers.GetCarrierRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Carriers.GetCarrierRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Carriers.GetCarrierResponse)(m_privateObject.Invoke("GetCarrier", types, args)));
        }
        
        [ShadowingAttribute("GetCarriersByShop@1")]
        public global::Telravex.Acs.Services.Messages.Carriers.GetCarriersResponse GetCarriersByShop(global::Telravex.Acs.Services.Messages.Carriers.GetCarriersRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // GetCarriersByShop and ReadActiveByShop send the same request type and expect the
            // same response type. Only the name string passed to Invoke decides which service
            // method runs.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Carriers.GetCarriersRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Carriers.GetCarriersResponse)(m_privateObject.Invoke("GetCarriersByShop", types, args)));
        }
        
        [ShadowingAttribute("ReadActiveByShop@1")]
        public global::Telravex.Acs.Services.Messages.Carriers.GetCarriersResponse ReadActiveByShop(global::Telravex.Acs.Services.Messages.Carriers.GetCarriersRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // Because the parameter list matches GetCarriersByShop@1 exactly, swapping the two
            // name strings would silently call the other operation with no compile error.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Carriers.GetCarriersRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Carriers.GetCarriersResponse)(m_privateObject.Invoke("ReadActiveByShop", types, args)));
        }
        
        [ShadowingAttribute("GetCarriersByShop@2")]
        public global::Telravex.Acs.Services.Messages.Carriers.GetCarriersResponse GetCarriersByShop(long shopId, bool active)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            // The declared types are the primitive long and bool, not their nullable forms, so the
            // service overload must take exactly (long, bool).
            types[0] = typeof(long);
            types[1] = typeof(bool);
            // Both values are boxed into args. For GetCarriersByShop(42, true), the int literal is
            // widened to long at the wrapper call, so args holds a boxed 42L and a boxed true,
            // which line up with typeof(long) and typeof(bool).
            args[0] = shopId;
            args[1] = active;
            return ((global::Telravex.Acs.Services.Messages.Carriers.GetCarriersResponse)(m_privateObject.Invoke("GetCarriersByShop", types, args)));
        }
    }
    
    /// <summary>
    /// Implements IERPIntegrationService. All three operations return nothing, so these wrappers
    /// run the call only for its effects and report nothing back to the test.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.ERPIntegrationService")]
    public class ERPIntegrationService_Accessor : BaseShadow, IERPIntegrationService
    {
        
        protected static PrivateType m_privateType;
        
        static ERPIntegrationService_Accessor()
        {
            // Resolves the ERP integration service type once. Its members are then reached through
            // the PrivateObject built in AttachShadow.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ERPIntegrationService");
        }
        
        public ERPIntegrationService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static ERPIntegrationService_Accessor AttachShadow(object target)
        {
            // Pairs the supplied instance with the ERP integration service type. Every forwarding
            // method below depends on this pairing.
            return new ERPIntegrationService_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("CreateContact@1")]
        public void CreateContact(global::Telravex.Acs.Services.Messages.ERPIntegrations.CreateContactRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The request types are qualified with global:: because both the Orders and
            // ERPIntegrations namespaces are imported, and CreateOrderRequest exists in each. A
            // bare name would be ambiguous.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.ERPIntegrations.CreateContactRequest);
            args[0] = request;
            // The service method is void, so Invoke's return value is ignored.
            m_privateObject.Invoke("CreateContact", types, args);
        }
        
        [ShadowingAttribute("CreateOrder@1")]
        public void CreateOrder(global::Telravex.Acs.Services.Messages.ERPIntegrations.CreateOrderRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // This is the ERPIntegrations CreateOrderRequest, which is a different type from the
            // Orders one used by OrderService_Accessor.CreateOrder. The lookup only succeeds
            // against a method that takes this exact type.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.ERPIntegrations.CreateOrderRequest);
            args[0] = request;
            m_privateObject.Invoke("CreateOrder", types, args);
        }
        
        [ShadowingAttribute("CreateProduct@1")]
        public void CreateProduct(global::Telravex.Acs.Services.Messages.ERPIntegrations.CreateProductRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.ERPIntegrations.CreateProductRequest);
            args[0] = request;
            m_privateObject.Invoke("CreateProduct", types, args);
        }
    }
    
    /// <summary>
    /// Implements IOrderService and forwards each order operation to the wrapped instance by name.
    /// Most operations return a typed response; ProcessOrder returns nothing.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.OrderService")]
    public class OrderService_Accessor : BaseShadow, IOrderService
    {
        
        protected static PrivateType m_privateType;
        
        static OrderService_Accessor()
        {
            // Resolves the order service type once per application domain, from the same assembly
            // display name used by the other accessors.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.OrderService");
        }
        
        public OrderService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static OrderService_Accessor AttachShadow(object target)
        {
            // Binds target to the order service type. Passing an instance of another type leaves
            // the name lookups below running against members that do not belong to the order
            // service.
            return new OrderService_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("CreateOrder@1")]
        public global::Telravex.Acs.Services.Messages.Orders.CreateOrderResponse CreateOrder(global::Telravex.Acs.Services.Messages.Orders.CreateOrderRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The fully qualified Orders CreateOrderRequest keeps this overload apart from the ERP
            // one, both at compile time and in the type list Invoke matches against.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.CreateOrderRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.CreateOrderResponse)(m_privateObject.Invoke("CreateOrder", types, args)));
        }
        
        [ShadowingAttribute("UpdateOrder@1")]
        public global::Telravex.Acs.Services.Messages.Orders.UpdateOrderResponse UpdateOrder(global::Telravex.Acs.Services.Messages.Orders.UpdateOrderRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.UpdateOrderRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.UpdateOrderResponse)(m_privateObject.Invoke("UpdateOrder", types, args)));
        }
        
        [ShadowingAttribute("GetOrders@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetOrdersResponse GetOrders(global::Telravex.Acs.Services.Messages.Orders.GetOrdersRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetOrdersRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.GetOrdersResponse)(m_privateObject.Invoke("GetOrders", types, args)));
        }
        
        [ShadowingAttribute("GetOrdersBySearch@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetOrdersBySearchResponse GetOrdersBySearch(global::Telravex.Acs.Services.Messages.Orders.GetOrdersBySearchRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetOrdersBySearchRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.GetOrdersBySearchResponse)(m_privateObject.Invoke("GetOrdersBySearch", types, args)));
        }
        
        [ShadowingAttribute("UpdateDigitalDownloadAvialableLimit@1")]
        public global::Telravex.Acs.Services.Messages.Orders.UpdateDigitalDownloadAvialableLimitResponse UpdateDigitalDownloadAvialableLimit(global::Telravex.Acs.Services.Messages.Orders.UpdateDigitalDownloadAvialableLimitRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The name string and the request and response types must match the service method
            // character for character, exactly as spelled here. Renaming only one side breaks the
            // lookup at run time.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.UpdateDigitalDownloadAvialableLimitRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.UpdateDigitalDownloadAvialableLimitResponse)(m_privateObject.Invoke("UpdateDigitalDownloadAvialableLimit", types, args)));
        }
        
        [ShadowingAttribute("GetTodaysOrderStats@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetTodaysOrderStatsResponse GetTodaysOrderStats(global::Telravex.Acs.Services.Messages.Orders.GetTodaysOrderStatsRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetTodaysOrderStatsRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.GetTodaysOrderStatsResponse)(m_privateObject.Invoke("GetTodaysOrderStats", types, args)));
        }
        
        [ShadowingAttribute("SendOrderEmail@1")]
        public global::Telravex.Acs.Services.Messages.Orders.SendOrderEmailResponse SendOrderEmail(global::Telravex.Acs.Services.Messages.Orders.SendOrderEmailRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.SendOrderEmailRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.SendOrderEmailResponse)(m_privateObject.Invoke("SendOrderEmail", types, args)));
        }
        
        [ShadowingAttribute("EmailWarehouseAboutOrder@1")]
        public global::Telravex.Acs.Services.Messages.Orders.EmailWarehouseAboutOrderResponse EmailWarehouseAboutOrder(global::Telravex.Acs.Services.Messages.Orders.EmailWarehouseAboutOrderRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.EmailWarehouseAboutOrderRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.EmailWarehouseAboutOrderResponse)(m_privateObject.Invoke("EmailWarehouseAboutOrder", types, args)));
        }
        
        [ShadowingAttribute("GetOrderDetails@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsResponse GetOrderDetails(global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsResponse)(m_privateObject.Invoke("GetOrderDetails", types, args)));
        }
        
        [ShadowingAttribute("GetOrderDetailsAdmin@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsResponse GetOrderDetailsAdmin(global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // GetOrderDetails and GetOrderDetailsAdmin share their request and response types, so
            // the name string alone decides which service method runs.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.GetOrderDetailsResponse)(m_privateObject.Invoke("GetOrderDetailsAdmin", types, args)));
        }
        
        [ShadowingAttribute("GetOrderLineItems@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetOrderLineItemsResponse GetOrderLineItems(global::Telravex.Acs.Services.Messages.Orders.GetOrderLineItemsRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetOrderLineItemsRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.GetOrderLineItemsResponse)(m_privateObject.Invoke("GetOrderLineItems", types, args)));
        }
        
        [ShadowingAttribute("GetOrderByIdAndEmail@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetOrderByIdAndEmailResponse GetOrderByIdAndEmail(global::Telravex.Acs.Services.Messages.Orders.GetOrderByIdAndEmailRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // A single request object carries every input the service method needs, and the
            // wrapper forwards it unchanged.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetOrderByIdAndEmailRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.GetOrderByIdAndEmailResponse)(m_privateObject.Invoke("GetOrderByIdAndEmail", types, args)));
        }
        
        [ShadowingAttribute("UpdateLineItemStatus@1")]
        public global::Telravex.Acs.Services.Messages.Orders.UpdateLineItemStatusResponse UpdateLineItemStatus(global::Telravex.Acs.Services.Messages.Orders.UpdateLineItemStatusRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.UpdateLineItemStatusRequest);
            args[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Orders.UpdateLineItemStatusResponse)(m_privateObject.Invoke("UpdateLineItemStatus", types, args)));
        }
        
        [ShadowingAttribute("ProcessOrder@1")]
        public void ProcessOrder(global::Telravex.Acs.Services.Messages.Orders.ProcessOrderRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The ProcessOrder lookup matches only a one-parameter method taking
            // ProcessOrderRequest.
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.ProcessOrderRequest);
            args[0] = request;
            // The service method returns nothing, so the result of Invoke is discarded. A test
            // learns the outcome only from the side effects or from a thrown exception.
            m_privateObject.Invoke("ProcessOrder", types, args);
        }
        
        [ShadowingAttribute("GetTaxRateForOrder@1")]
        public global::Telravex.Acs.Services.Messages.Orders.GetTaxRateForOrderResponse GetTaxRateForOrder(global::Telravex.Acs.Services.Messages.Orders.GetTaxRateForOrderRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.GetTaxRateForOrderRequest);
            args[0] = request;
            // The response comes back as object from Invoke and is cast to
            // GetTaxRateForOrderResponse. A null return stays null.
            return ((global::Telravex.Acs.Services.Messages.Orders.GetTaxRateForOrderResponse)(m_privateObject.Invoke("GetTaxRateForOrder", types, args)));
        }
        
        [ShadowingAttribute("UpdateShippingContact@1")]
        public global::Telravex.Acs.Services.Messages.Orders.UpdateShippingContactResponse UpdateShippingContact(global::Telravex.Acs.Services.Messages.Orders.UpdateShippingContactRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.UpdateShippingContactRequest);
            args[0] = request;
            // The shipping and billing updates use separate request types, so each lookup binds
            // only to its own service method, even if the two methods are changed together.
            return ((global::Telravex.Acs.Services.Messages.Orders.UpdateShippingContactResponse)(m_privateObject.Invoke("UpdateShippingContact", types, args)));
        }
        
        [ShadowingAttribute("UpdateBillingContact@1")]
        public global::Telravex.Acs.Services.Messages.Orders.UpdateBillingContactResponse UpdateBillingContact(global::Telravex.Acs.Services.Messages.Orders.UpdateBillingContactRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::Telravex.Acs.Services.Messages.Orders.UpdateBillingContactRequest);
            args[0] = request;
            // This is the last forwarding method. It follows the same pattern as the others: one
            // type entry, one argument, a lookup by name, then a cast of the result.
            return ((global::Telravex.Acs.Services.Messages.Orders.UpdateBillingContactResponse)(m_privateObject.Invoke("UpdateBillingContact", types, args)));
        }
    }
}
