namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///This class is used to provide access to the following shadowed type(s): 
    ///    ShippingMethodPriceService
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.ShippingMethodPriceService")]
    public class ShippingMethodPriceService_Accessor : BaseShadow, IShippingMethodPriceService
    {
        /// <summary>
        /// Shared by every accessor of this class. It names the type that static calls and new
        /// PrivateObject wrappers are resolved against.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// Runs before the first use of any member, so m_privateType is always set before
        /// AttachShadow or Invoke reads it.
        /// </summary>
        static ShippingMethodPriceService_Accessor()
        {
            //Defer the loading of the shadowed type
            //we want to do this so that the ctor for 
            //PrivateType will not cause the assembly to be
            //loaded until the test engine calls GetShadowedType()
            m_privateType = (new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ShippingMethodPriceService"));
        }

        /// <summary>
        ///Underlying type reference property
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the one PrivateType shared by all instances of this accessor.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///Shadow constructor. Use this constructor if the target type is an instance method.
        ///</summary>
        /// <param name="target">Instance of the underlying type this<see cref="ShippingMethodPriceService_Accessor"/>
        ///will shadow</param>
        /// <returns>A shadow accessor that can set and get internals from the target instance</returns>
        /// <remarks>For instance methods, a shadow accessor holds a reference to an instance of the 
        ///underlying type it shadows</remarks>
        public static ShippingMethodPriceService_Accessor AttachShadow(object target)
        {
            // The target should be a ShippingMethodPriceService instance, since the wrapper is
            // bound to m_privateType. Calls go to that target, so test setup on it is seen by
            // every wrapper attached to it.
            return new ShippingMethodPriceService_Accessor(new PrivateObject(target, m_privateType));
        }



        /// <summary>
        ///Shadow constructor. Used when attaching shadow accessors to unmanaged types that do not
        ///meet the criteria for the standard Shadow constructor. Unmanaged types may have
        ///a "handle" that serves as the reference to the object instance. Unmanaged types that
        ///have handles do not meet the criteria of the standard public Shadow contructor.
        ///</summary>
        /// <param name="privateObject">This parameter encapsulates the Invoke logic for
        ///private members</param>
        /// <remarks>this constructor should only be called from the other Shadow constructors in this
        ///class</remarks>
        public ShippingMethodPriceService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        /// <summary>
        ///A wrapper for the private method.
        ///Method: Add(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("Add@1")]
        public AddShippingMethodPriceResponse Add(AddShippingMethodPriceRequest request)
        {
            // Parameter types are matched exactly against the private Add, so this array must
            // mirror its signature.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(AddShippingMethodPriceRequest);
            args[0] = request;
            // The name string and cast are checked only at run time. A renamed method or changed
            // return type surfaces as a test failure, not a build error.
            return ((AddShippingMethodPriceResponse)(m_privateObject.Invoke("Add", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: UpdateByShippingMethodAndCurrency(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("UpdateByShippingMethodAndCurrency@1")]
        public UpdateShippingMethodPriceByShippingMethodAndCurrencyResponse UpdateByShippingMethodAndCurrency(UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest request)
        {
            // The request type distinguishes this update from any other overload with the same
            // name.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest);
            args[0] = request;
            return ((UpdateShippingMethodPriceByShippingMethodAndCurrencyResponse)(m_privateObject.Invoke("UpdateByShippingMethodAndCurrency", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: Remove(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("Remove@1")]
        public RemoveShippingMethodPriceByShippingMethodAndCurrencyResponse Remove(RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest request)
        {
            // The public name is Remove, but the request and response types are the
            // by-method-and-currency ones; both must match the real Remove signature.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest);
            args[0] = request;
            return ((RemoveShippingMethodPriceByShippingMethodAndCurrencyResponse)(m_privateObject.Invoke("Remove", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ReadByShippingMethod(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("ReadByShippingMethod@1")]
        public GetShippingMethodPricesByShippingMethodResponse ReadByShippingMethod(GetShippingMethodPricesByShippingMethodRequest request)
        {
            // Reads all prices for one shipping method. The types array must name this request
            // type for the lookup to succeed.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetShippingMethodPricesByShippingMethodRequest);
            args[0] = request;
            return ((GetShippingMethodPricesByShippingMethodResponse)(m_privateObject.Invoke("ReadByShippingMethod", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ReadByShippingMethodAndCurrency(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("ReadByShippingMethodAndCurrency@1")]
        public GetShippingMethodPriceByCurrencyResponse ReadByShippingMethodAndCurrency(GetShippingMethodPriceByCurrencyRequest request)
        {
            // Reads the price for one method and currency. The request type here is
            // GetShippingMethodPriceByCurrencyRequest, which must match the private method
            // exactly.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetShippingMethodPriceByCurrencyRequest);
            args[0] = request;
            return ((GetShippingMethodPriceByCurrencyResponse)(m_privateObject.Invoke("ReadByShippingMethodAndCurrency", types, args)));
        }
    }
}
