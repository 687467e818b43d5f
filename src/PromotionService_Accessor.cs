namespace Telravex.Acs.Services
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Telravex.Acs.Services.Messages.Promotions;
    
    
    /// <summary>
    ///This class is used to provide access to the following shadowed type(s): 
    ///    PromotionService
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.PromotionService")]
    public class PromotionService_Accessor : BaseShadow, IPromotionService
    {
        /// <summary>
        /// Shared by every accessor of this class and used directly by the static ReadPromotionEx
        /// wrapper.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// Runs before the first use of any member, so static wrappers and AttachShadow can rely on
        /// m_privateType being set.
        /// </summary>
        static PromotionService_Accessor()
        {
            //Defer the loading of the shadowed type
            //we want to do this so that the ctor for 
            //PrivateType will not cause the assembly to be
            //loaded until the test engine calls GetShadowedType()
            m_privateType = (new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.PromotionService"));
        }

        /// <summary>
        ///Underlying type reference property
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the PrivateType used for static calls into PromotionService.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///Shadow constructor. Use this constructor if the target type is an instance method.
        ///</summary>
        /// <param name="target">Instance of the underlying type this<see cref="PromotionService_Accessor"/>
        ///will shadow</param>
        /// <returns>A shadow accessor that can set and get internals from the target instance</returns>
        /// <remarks>For instance methods, a shadow accessor holds a reference to an instance of the 
        ///underlying type it shadows</remarks>
        public static PromotionService_Accessor AttachShadow(object target)
        {
            // The target should be a PromotionService instance. Instance wrappers below all invoke
            // on it; ReadPromotionEx does not.
            return new PromotionService_Accessor(new PrivateObject(target, m_privateType));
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
        public PromotionService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        /// <summary>
        ///A wrapper for the private method.
        ///Method: CreatePromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("CreatePromotion@1")]
        public CreatePromotionResponse CreatePromotion(CreatePromotionRequest request)
        {
            // Each wrapper below passes one request and matches the private overload by exact
            // parameter type. Keep the types array in step with the real signature.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(CreatePromotionRequest);
            args[0] = request;
            return ((CreatePromotionResponse)(m_privateObject.Invoke("CreatePromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: CreatePromotionPrice(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("CreatePromotionPrice@1")]
        public CreatePromotionPriceResponse CreatePromotionPrice(CreatePromotionPriceRequest request)
        {
            // Request type CreatePromotionPriceRequest selects this overload.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(CreatePromotionPriceRequest);
            args[0] = request;
            return ((CreatePromotionPriceResponse)(m_privateObject.Invoke("CreatePromotionPrice", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: UpdatePromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("UpdatePromotion@1")]
        public UpdatePromotionResponse UpdatePromotion(UpdatePromotionRequest request)
        {
            // Same pattern, matched by UpdatePromotionRequest.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UpdatePromotionRequest);
            args[0] = request;
            return ((UpdatePromotionResponse)(m_privateObject.Invoke("UpdatePromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: UpdatePromotionPrice(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("UpdatePromotionPrice@1")]
        public UpdatePromotionPriceResponse UpdatePromotionPrice(UpdatePromotionPriceRequest request)
        {
            // Updates a single price; see UpdatePromotionPrices for the plural request.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UpdatePromotionPriceRequest);
            args[0] = request;
            return ((UpdatePromotionPriceResponse)(m_privateObject.Invoke("UpdatePromotionPrice", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: UpdatePromotionPrices(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <remarks>no return</remarks>
        [ShadowingAttribute("UpdatePromotionPrices@1")]
        public void UpdatePromotionPrices(UpdatePromotionPricesRequest request)
        {
            // The real method returns nothing, so the Invoke result is dropped.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(UpdatePromotionPricesRequest);
            args[0] = request;
            m_privateObject.Invoke("UpdatePromotionPrices", types, args);
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: SetDepartmentsForPromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("SetDepartmentsForPromotion@1")]
        public SetDepartmentsForPromotionResponse SetDepartmentsForPromotion(SetDepartmentsForPromotionRequest request)
        {
            // Same pattern, matched by SetDepartmentsForPromotionRequest.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(SetDepartmentsForPromotionRequest);
            args[0] = request;
            return ((SetDepartmentsForPromotionResponse)(m_privateObject.Invoke("SetDepartmentsForPromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: SetCustomersForPromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("SetCustomersForPromotion@1")]
        public SetCustomersForPromotionResponse SetCustomersForPromotion(SetCustomersForPromotionRequest request)
        {
            // Same pattern, matched by SetCustomersForPromotionRequest.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(SetCustomersForPromotionRequest);
            args[0] = request;
            return ((SetCustomersForPromotionResponse)(m_privateObject.Invoke("SetCustomersForPromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: SetProductsForPromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("SetProductsForPromotion@1")]
        public SetProductsForPromotionResponse SetProductsForPromotion(SetProductsForPromotionRequest request)
        {
            // Same pattern, matched by SetProductsForPromotionRequest.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(SetProductsForPromotionRequest);
            args[0] = request;
            return ((SetProductsForPromotionResponse)(m_privateObject.Invoke("SetProductsForPromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: SetManufacturersForPromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("SetManufacturersForPromotion@1")]
        public SetManufacturersForPromotionResponse SetManufacturersForPromotion(SetManufacturersForPromotionRequest request)
        {
            // Same pattern, matched by SetManufacturersForPromotionRequest.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(SetManufacturersForPromotionRequest);
            args[0] = request;
            return ((SetManufacturersForPromotionResponse)(m_privateObject.Invoke("SetManufacturersForPromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: SetProductVariationsForPromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("SetProductVariationsForPromotion@1")]
        public SetProductVariationsForPromotionResponse SetProductVariationsForPromotion(SetProductVariationsForPromotionRequest request)
        {
            // Same pattern, matched by SetProductVariationsForPromotionRequest.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(SetProductVariationsForPromotionRequest);
            args[0] = request;
            return ((SetProductVariationsForPromotionResponse)(m_privateObject.Invoke("SetProductVariationsForPromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ReadPromotions(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("ReadPromotions@1")]
        public ReadPromotionsResponse ReadPromotions(ReadPromotionsRequest request)
        {
            // Plural read; ReadPromotion below takes its own request type.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(ReadPromotionsRequest);
            args[0] = request;
            return ((ReadPromotionsResponse)(m_privateObject.Invoke("ReadPromotions", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ReadPromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("ReadPromotion@1")]
        public ReadPromotionResponse ReadPromotion(ReadPromotionRequest request)
        {
            // Same pattern, matched by ReadPromotionRequest.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(ReadPromotionRequest);
            args[0] = request;
            return ((ReadPromotionResponse)(m_privateObject.Invoke("ReadPromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: GetPromotionSavingsForOrder(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("GetPromotionSavingsForOrder@1")]
        public GetPromotionSavingsForOrderResponse GetPromotionSavingsForOrder(GetPromotionSavingsForOrderRequest request)
        {
            // Shares its response type with GetPromotionSavingsForOrderWithPromoCode.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetPromotionSavingsForOrderRequest);
            args[0] = request;
            return ((GetPromotionSavingsForOrderResponse)(m_privateObject.Invoke("GetPromotionSavingsForOrder", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: GetPromotionSavingsForOrderWithPromoCode(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("GetPromotionSavingsForOrderWithPromoCode@1")]
        public GetPromotionSavingsForOrderResponse GetPromotionSavingsForOrderWithPromoCode(GetPromotionSavingsForOrderRequestWithPromoCode request)
        {
            // The request type GetPromotionSavingsForOrderRequestWithPromoCode, not the plain
            // savings request, selects this method. Both return
            // GetPromotionSavingsForOrderResponse.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetPromotionSavingsForOrderRequestWithPromoCode);
            args[0] = request;
            return ((GetPromotionSavingsForOrderResponse)(m_privateObject.Invoke("GetPromotionSavingsForOrderWithPromoCode", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ReadExitPromotion(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="shopid">Request Shop Id Parameter</param> 
        /// <param name="promotionid">Request Promotion Id Parameter</param> 
        /// <param name="customerid">Request customer Id Parameter</param> 
        /// <returns>Result string returned by the underlying method</returns> 
        [ShadowingAttribute("ReadExitPromotion@3")]
        public string ReadExitPromotion(int shopid, string promotionid, long customerid)
        {
            // Three plain parameters, in the order int, string, long. The customer id is a long
            // here, unlike ReadPromotionEx, and the types must match the real method exactly.
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(int);
            types[1] = typeof(string);
            types[2] = typeof(long);
            // Value-type arguments are boxed into the object array. Their boxed types must match
            // the types array, for example a long, not an int, for customerid.
            args[0] = shopid;
            args[1] = promotionid;
            args[2] = customerid;
            return ((string)(m_privateObject.Invoke("ReadExitPromotion", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ReadPromotionByCode(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("ReadPromotionByCode@1")]
        public ReadPromotionByCodeResponse ReadPromotionByCode(ReadPromotionByCodeRequest request)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(ReadPromotionByCodeRequest);
            args[0] = request;
            return ((ReadPromotionByCodeResponse)(m_privateObject.Invoke("ReadPromotionByCode", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ReadPromotionEx(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="shopid">Request Shop Id Parameter</param> 
        /// <param name="promotionid">Request Promotion Id Parameter</param> 
        /// <param name="customerid">Request customer Id Parameter</param> 
        /// <returns>Result string returned by the underlying method</returns> 
        [ShadowingAttribute("ReadPromotionEx@3")]
        public static string ReadPromotionEx(int shopid, string promotionid, int customerid)
        {
            // Static call through m_privateType, so it needs no service instance. The customer id
            // is an int here, and the types array must say int to find the method.
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(int);
            types[1] = typeof(string);
            types[2] = typeof(int);
            args[0] = shopid;
            args[1] = promotionid;
            args[2] = customerid;
            // Uses InvokeStatic because the real ReadPromotionEx is static; calling it through
            // m_privateObject would not match.
            return ((string)(m_privateType.InvokeStatic("ReadPromotionEx", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ValidateCurrencyCodeByPromoId(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="currencyCode">Currency code to validate</param> 
        /// <param name="promotionId">Currency Promotion Id</param> 
        /// <remarks>no return</remarks>
        [ShadowingAttribute("ValidateCurrencyCodeByPromoId@2")]
        public void ValidateCurrencyCodeByPromoId(string currencyCode, long promotionId)
        {
            // The parameter order string, long must match the real method. Nothing is returned, so
            // outcomes can only be observed through exceptions or side effects.
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(long);
            args[0] = currencyCode;
            args[1] = promotionId;
            m_privateObject.Invoke("ValidateCurrencyCodeByPromoId", types, args);
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: ContainsObjectWithCode(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="currencies">generic list of currency.</param> 
        /// <param name="code">Request currency Code Parameter</param> 
        /// <returns>Result returned by the underlying method</returns> 
        [ShadowingAttribute("ContainsObjectWithCode@2")]
        public bool ContainsObjectWithCode(System.Collections.Generic.IEnumerable<Telravex.Acs.Dal.Currency> currencies, string code)
        {
            // The generic interface type must be given exactly as IEnumerable of Currency. A List
            // or array type here would not match the private signature, though such values can
            // still be passed as the argument.
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(System.Collections.Generic.IEnumerable<Telravex.Acs.Dal.Currency>);
            types[1] = typeof(string);
            args[0] = currencies;
            args[1] = code;
            // The boxed bool result is unboxed by the cast. A null return from Invoke would throw
            // here.
            return ((bool)(m_privateObject.Invoke("ContainsObjectWithCode", types, args)));
        }
    }
}
