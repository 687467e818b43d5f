/*
 * Exposes the customer service's request and response operations to tests by calling into an
 * instance of the real type through MSTest reflection helpers. A static PrivateType resolves the
 * target type once by assembly-qualified name. AttachShadow or the constructor wraps a target
 * instance in a PrivateObject. Each method then packs its single request into parallel type and
 * value arrays, invokes the same-named member on that wrapped object, and casts the returned
 * object back to the expected response type. Because every binding is by string name, renaming a
 * target method compiles cleanly here but fails at runtime.
 */
namespace Telravex.Acs.Services
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Telravex.Acs.Services.Messages.Customers;
    
    
    /// <summary>
    /// The attribute string ties this accessor to the shadowed type's full name. Implementing
    /// ICustomerService lets a test pass the accessor anywhere the interface is expected while each
    /// call still reaches the real implementation.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.CustomerService")]
    public class CustomerService_Accessor : BaseShadow, ICustomerService
    {
        
        #region Static Fields
        
        /// <summary>
        /// Static, so every accessor instance shares one handle to the target type; AttachShadow
        /// uses it to make new wrappers bind to that type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        #endregion
        
        #region Constructors
        
        static CustomerService_Accessor()
        {
            // The type is loaded by assembly-qualified name, so the assembly must be loadable
            // under exactly this identity. If resolution throws here, the first use of the class
            // surfaces it as a TypeInitializationException.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.CustomerService");
        }
        
        /// <summary>
        /// The wrapped object must be an instance of the shadowed type, since every method below
        /// invokes by name on the object held by the base class.
        /// </summary>
        public CustomerService_Accessor(PrivateObject priv) : 
                base(priv)
        {
        }
        
        #endregion
        
        #region Properties
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        #endregion
        
        #region Methods
        
        /// <summary>
        /// Passing m_privateType makes member lookup use the shadowed type; with any other object,
        /// each call fails when it runs.
        /// </summary>
        public static CustomerService_Accessor AttachShadow(object instance)
        {
            return new CustomerService_Accessor(new PrivateObject(instance, m_privateType));
        }
        
        /// <summary>
        /// In each attribute string, the number after @ equals the shadowed method's parameter
        /// count, one here.
        /// </summary>
        [ShadowingAttribute("CreateCustomer@1")]
        public CreateCustomerResponse CreateCustomer(CreateCustomerRequest request)
        {
            // The parameter type comes from the declared type rather than request.GetType(), so
            // the overload still resolves when request is null.
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(CreateCustomerRequest);
            arguments[0] = request;
            // A null result casts through as null; a result of any other type throws
            // InvalidCastException.
            return ((CreateCustomerResponse)(m_privateObject.Invoke("CreateCustomer", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Same forwarding pattern as CreateCustomer: one typed argument, a call by name, then a
        /// cast of the result.
        /// </summary>
        [ShadowingAttribute("UpdateCustomer@1")]
        public UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(UpdateCustomerRequest);
            arguments[0] = request;
            return ((UpdateCustomerResponse)(m_privateObject.Invoke("UpdateCustomer", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// The argument array and the type array must stay the same length and order for Invoke to
        /// match the target signature.
        /// </summary>
        [ShadowingAttribute("DeleteCustomer@1")]
        public DeleteCustomerResponse DeleteCustomer(DeleteCustomerRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(DeleteCustomerRequest);
            arguments[0] = request;
            return ((DeleteCustomerResponse)(m_privateObject.Invoke("DeleteCustomer", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Forwards a lookup request; whatever the target returns, including null, comes back after
        /// the cast.
        /// </summary>
        [ShadowingAttribute("GetCustomerById@1")]
        public GetCustomerByIdResponse GetCustomerById(GetCustomerByIdRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(GetCustomerByIdRequest);
            arguments[0] = request;
            return ((GetCustomerByIdResponse)(m_privateObject.Invoke("GetCustomerById", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// The string passed to Invoke must match the target method name exactly; the compiler
        /// cannot check it.
        /// </summary>
        [ShadowingAttribute("GetCustomersBySearch@1")]
        public GetCustomersBySearchResponse GetCustomersBySearch(GetCustomersBySearchRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(GetCustomersBySearchRequest);
            arguments[0] = request;
            return ((GetCustomersBySearchResponse)(m_privateObject.Invoke("GetCustomersBySearch", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// The discount operations below follow the same single-argument forwarding as the customer
        /// operations above.
        /// </summary>
        [ShadowingAttribute("GetAllCustomerDiscounts@1")]
        public GetAllCustomerDiscountsResponse GetAllCustomerDiscounts(GetAllCustomerDiscountsRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(GetAllCustomerDiscountsRequest);
            arguments[0] = request;
            return ((GetAllCustomerDiscountsResponse)(m_privateObject.Invoke("GetAllCustomerDiscounts", argumentTypes, arguments)));
        }
        
        [ShadowingAttribute("CreateCustomerDiscount@1")]
        public CreateCustomerDiscountResponse CreateCustomerDiscount(CreateCustomerDiscountRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(CreateCustomerDiscountRequest);
            arguments[0] = request;
            return ((CreateCustomerDiscountResponse)(m_privateObject.Invoke("CreateCustomerDiscount", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// If the target method throws, the exception comes out of the Invoke call, so tests see it
        /// here.
        /// </summary>
        [ShadowingAttribute("UpdateCustomerDiscount@1")]
        public UpdateCustomerDiscountResponse UpdateCustomerDiscount(UpdateCustomerDiscountRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(UpdateCustomerDiscountRequest);
            arguments[0] = request;
            return ((UpdateCustomerDiscountResponse)(m_privateObject.Invoke("UpdateCustomerDiscount", argumentTypes, arguments)));
        }
        
        [ShadowingAttribute("GetCustomerDiscountById@1")]
        public GetCustomerDiscountByIdResponse GetCustomerDiscountById(GetCustomerDiscountByIdRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(GetCustomerDiscountByIdRequest);
            arguments[0] = request;
            return ((GetCustomerDiscountByIdResponse)(m_privateObject.Invoke("GetCustomerDiscountById", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// The last operation uses the same pattern; adding another means a new attribute, matching
        /// type and value arrays, and a call by name.
        /// </summary>
        [ShadowingAttribute("DeleteCustomerDiscount@1")]
        public DeleteCustomerDiscountResponse DeleteCustomerDiscount(DeleteCustomerDiscountRequest request)
        {
            Type[] argumentTypes = new Type[1] ;
            object[] arguments = new object[1] ;
            argumentTypes[0] = typeof(DeleteCustomerDiscountRequest);
            arguments[0] = request;
            return ((DeleteCustomerDiscountResponse)(m_privateObject.Invoke("DeleteCustomerDiscount", argumentTypes, arguments)));
        }
        #endregion
    }
}
