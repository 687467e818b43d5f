namespace Telravex.Acs.Services {
    using System;
    using global::Telravex.Acs.Services.Messages.DiscountRules;
    using global::Telravex.Acs.Services.Messages.Locales;
    using global::Telravex.Acs.Services.Messages.ProductVariations;
    using global::Telravex.Acs.Services.Messages.ShippingMethods;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>Represents the private class Telravex.Acs.Services.ShippingMethodService and contains accessors to its private members from the test project.</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.ShippingMethodService")]
    public class ShippingMethodService_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IShippingMethodService {
        
        /// <summary>The private type object that is being accessed by the accessor class.</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>Initializes static members of the ShippingMethodService_Accessor class.</summary>
        static ShippingMethodService_Accessor() {
            // The assembly is located by its full display name, and the type by its
            // namespace-qualified name, at run time. If the assembly's name, version or public key
            // token changes, or the class is moved or renamed, nothing fails at compile time.
            // Instead the first use of this accessor throws a TypeInitializationException.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ShippingMethodService");
        }
        
        /// <summary>Initializes a new instance of the ShippingMethodService_Accessor class.</summary>
        public ShippingMethodService_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject obj) : 
                base(obj) {
        }
        
        /// <summary>Gets the type of the private class that is being accessed by the accessor class.</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                // This returns the same PrivateType that every instance of this accessor uses. It
                // is set once in the static constructor.
                return m_privateType;
            }
        }
        
        /// <summary>AttachShadow is a convenience member for attaching the shadow objects to a proxy for instances. AttachShadow provides type-safe access to non-public methods.</summary>
        public static ShippingMethodService_Accessor AttachShadow(object proxy) {
            // The proxy must be an instance of the shadowed type, because PrivateObject binds it
            // to m_privateType. Every method call on the returned accessor then acts on that same
            // proxy object.
            return new ShippingMethodService_Accessor(new PrivateObject(proxy, m_privateType));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.Create</summary>
        /// <param name="request">(CreateShippingMethodRequest)This object contains parameters that control operation and additionaly the entity to be created</param>
        /// <returns>The operation return this object which contains the created entity and the operation status code</returns>
        /// <remarks>Creates a new ShippingMethod</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Create@1")]
        public CreateShippingMethodResponse Create(CreateShippingMethodRequest request) {
            object[] args = new object[1];
            // The declared parameter type is passed on its own because args[0] may be null.
            // Without it the reflected call could not tell overloads apart.
            Type[] types = new Type[1];
            types[0] = typeof(CreateShippingMethodRequest);
            args[0] = request;
            // The method name is a plain string, so renaming the private Create breaks only at run
            // time. The types array picks the overload by exact parameter type rather than from
            // the argument. This still works when request is null, because a null argument carries
            // no type to match on.
            return ((CreateShippingMethodResponse)(m_privateObject.Invoke("Create", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.Update</summary>
        /// <param name="request">(UpdateShippingMethodRequest)This object contains parameters that control operation and additionaly the entity to be updated.</param>
        /// <returns>The operation return this object which contains the updated entity and the operation status code</returns>
        /// <remarks>Updates an instance of ShippingMethod</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Update@1")]
        public UpdateShippingMethodResponse Update(UpdateShippingMethodRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(UpdateShippingMethodRequest);
            args[0] = request;
            // Invoke returns object, and the cast restores the response type. If the private
            // method's return type changes, the cast throws InvalidCastException. A null result
            // passes through as null.
            return ((UpdateShippingMethodResponse)(m_privateObject.Invoke("Update", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.Delete</summary>
        /// <param name="request">(DeleteShippingMethodRequest)This object contains parameters that control operation and additionaly the entity to be deleted.</param>
        /// <returns>The operation return this object which contains no additional information only the operation status code</returns>
        /// <remarks>Deletes an instance of ShippingMethod</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
        public DeleteShippingMethodResponse Delete(DeleteShippingMethodRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(DeleteShippingMethodRequest);
            args[0] = request;
            // This must name the private Delete exactly. A mismatch in the name or the parameter
            // type surfaces as a missing-method failure when the test runs.
            return ((DeleteShippingMethodResponse)(m_privateObject.Invoke("Delete", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.Read</summary>
        /// <param name="request">(GetShippingMethodRequest)This object contains parameters that control operation and additionaly the id of the entity to be retrieved.</param>
        /// <returns>The operation return this object which contains the entity read and the operation status code</returns>
        /// <remarks>Returns an instance of ShippingMethod that are identified with the Id parameter as the unique key used in database.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Read@1")]
        public GetShippingMethodResponse Read(GetShippingMethodRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetShippingMethodRequest);
            args[0] = request;
            // The public name here is Read, and it forwards to the private method of the same
            // name. The request type is GetShippingMethodRequest, not a Read-named type, so both
            // strings must stay in step with the service.
            return ((GetShippingMethodResponse)(m_privateObject.Invoke("Read", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.ReadByShop</summary>
        /// <param name="request">(GetShippingMethodsByShopRequest)This object contains parameters that control operation and the private key needed to retrieve the intended values.</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return an object that contains ShippingMethod list with the data contained in database for Shop.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ReadByShop@1")]
        public GetShippingMethodsResponse ReadByShop(GetShippingMethodsByShopRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetShippingMethodsByShopRequest);
            args[0] = request;
            // ReadByShop, ReadByCarrier and both ReadActive variants all cast to the shared
            // GetShippingMethodsResponse. Only the method name and the request type tell them
            // apart.
            return ((GetShippingMethodsResponse)(m_privateObject.Invoke("ReadByShop", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.ReadActiveByShopAndCurrency</summary>
        /// <param name="request">(GetActiveShippingMethodsByShopAndCurrencyRequest)This object contains parameters that control operation and the private key needed to retrieve the intended values.</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return an object that contains ShippingMethod list with the data contained in database for Shop and the currency that activate.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ReadActiveByShopAndCurrency@1")]
        public GetShippingMethodsResponse ReadActiveByShopAndCurrency(GetActiveShippingMethodsByShopAndCurrencyRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetActiveShippingMethodsByShopAndCurrencyRequest);
            args[0] = request;
            // The request type in the types array must match the private method's declared
            // parameter exactly. A base or derived type would not select it.
            return ((GetShippingMethodsResponse)(m_privateObject.Invoke("ReadActiveByShopAndCurrency", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.ReadByCarrier</summary>
        /// <param name="request">(GetShippingMethodsByCarrierRequest)This object contains parameters that control operation and the private key needed to retrieve the intended values.</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return an object that contains ShippingMethod list with the data contained in database for Carrier.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ReadByCarrier@1")]
        public GetShippingMethodsResponse ReadByCarrier(GetShippingMethodsByCarrierRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetShippingMethodsByCarrierRequest);
            args[0] = request;
            // This call must forward to ReadByCarrier. Copying a neighbouring method without
            // changing this string would quietly call the wrong operation, since every one of them
            // accepts one argument.
            return ((GetShippingMethodsResponse)(m_privateObject.Invoke("ReadByCarrier", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.ReadActiveByCarrierAndCurrency</summary>
        /// <param name="request">(GetActiveShippingMethodsByCarrierAndCurrencyRequest)This object contains parameters that control operation and the private key needed to retrieve the intended values.</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return an object that contains ShippingMethod list with the data contained in database for Carrier and the currency that activate.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ReadActiveByCarrierAndCurrency@1")]
        public GetShippingMethodsResponse ReadActiveByCarrierAndCurrency(GetActiveShippingMethodsByCarrierAndCurrencyRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetActiveShippingMethodsByCarrierAndCurrencyRequest);
            args[0] = request;
            // Both the name and the request type must match ReadActiveByCarrierAndCurrency.
            // Otherwise the reflected lookup finds no method.
            return ((GetShippingMethodsResponse)(m_privateObject.Invoke("ReadActiveByCarrierAndCurrency", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.ReadActiveShippingMethodsByShopWitheShip</summary>
        /// <param name="request">(GetActiveShippingMethodsByShopWitheShipRequest)This object contains parameters that controll operation and the private key needed to retrieve the intended values.</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return an object that contains ShippingMethod list with the data contained in database for Shop.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ReadActiveShippingMethodsByShopWitheShip@1")]
        public GetActiveShippingMethodsByShopWitheShipResponse ReadActiveShippingMethodsByShopWitheShip(GetActiveShippingMethodsByShopWitheShipRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetActiveShippingMethodsByShopWitheShipRequest);
            args[0] = request;
            // The odd spelling "WitheShip" is part of the real method and type names. It must stay
            // exactly as written for the reflected lookup to succeed.
            return ((GetActiveShippingMethodsByShopWitheShipResponse)(m_privateObject.Invoke("ReadActiveShippingMethodsByShopWitheShip", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.GetShippingLabelFromeShip</summary>
        /// <param name="request">(GeteShipLabelsByShipmentFromeShipRequest)This object contains parameters that control operation and the private key needed to retrieve the intended values.</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return an object that contains Labels with the data for the provided shipmentId.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetShippingLabelFromeShip@1")]
        public GeteShipLabelsByShipmentFromeShipResponse GetShippingLabelFromeShip(GeteShipLabelsByShipmentFromeShipRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GeteShipLabelsByShipmentFromeShipRequest);
            args[0] = request;
            // The spelling "GetShippingLabelFromeShip" must match the private member character for
            // character. The response type is specific to this call, not shared with the other
            // label methods.
            return ((GeteShipLabelsByShipmentFromeShipResponse)(m_privateObject.Invoke("GetShippingLabelFromeShip", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.SaveShippingLabelsByShipment</summary>
        /// <param name="request">(SaveShipLabelsByShipmentRequest)This object contains parameters that control operation</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return the shipmentId</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SaveShippingLabelsByShipment@1")]
        public SaveShipLabelsByShipmentResponse SaveShippingLabelsByShipment(SaveShipLabelsByShipmentRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(SaveShipLabelsByShipmentRequest);
            args[0] = request;
            // The cast requires the private method to return SaveShipLabelsByShipmentResponse or a
            // type derived from it.
            return ((SaveShipLabelsByShipmentResponse)(m_privateObject.Invoke("SaveShippingLabelsByShipment", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ShippingMethodService.GetShippingLabelsByShipment</summary>
        /// <param name="request">(GetShipLabelsByShipmentRequest)This object contains parameters that control operation and the private key needed to retrieve the intended values.</param>
        /// <exception cref="Telravex.Exceptions.BaseException">Launched if an error or exception is detected</exception>
        /// <returns>The operation return an object that contains Labels with the data for the provided shipmentId.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetShippingLabelsByShipment@1")]
        public GetShipLabelsByShipmentResponse GetShippingLabelsByShipment(GetShipLabelsByShipmentRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetShipLabelsByShipmentRequest);
            args[0] = request;
            // This call forwards to GetShippingLabelsByShipment. It is separate from
            // GetShippingLabelFromeShip, which takes a different request type and returns a
            // different response type.
            return ((GetShipLabelsByShipmentResponse)(m_privateObject.Invoke("GetShippingLabelsByShipment", types, args)));
        }
    }
    
    /// <summary>Represents the private class Telravex.Acs.Services.ProductVariationService and contains accessors to its private members from the test project.</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.ProductVariationService")]
    public class ProductVariationService_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IProductVariationService {
        
        /// <summary>The private type object that is being accessed by the accessor class.</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>Initializes static members of the ProductVariationService_Accessor class.</summary>
        static ProductVariationService_Accessor() {
            // This resolves the product-variation service at run time from the name string, like
            // the other accessors. A mismatch in the assembly identity or the type name only shows
            // up when a test first touches this class.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ProductVariationService");
        }
        
        /// <summary>Initializes a new instance of the ProductVariationService_Accessor class.</summary>
        public ProductVariationService_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject obj) : 
                base(obj) {
        }
        
        /// <summary>Gets the type of the private class that is being accessed by the accessor class.</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                // This is the shared, once-initialised type handle for the product-variation
                // service.
                return m_privateType;
            }
        }
        
        /// <summary>AttachShadow is a convenience member for attaching the shadow objects to a proxy for instances. AttachShadow provides type-safe access to non-public methods.</summary>
        public static ProductVariationService_Accessor AttachShadow(object proxy) {
            // The wrapped proxy has to be a ProductVariationService instance. Members are resolved
            // against m_privateType, not against the proxy's own type.
            return new ProductVariationService_Accessor(new PrivateObject(proxy, m_privateType));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ProductVariationService.CreateProductVariation</summary>
        /// <param name="request">(CreateProductVariationRequest)CreateProductVariationRequest object containing the entity data to create a new one.</param>
        /// <returns>CreateProductVariationResponse  object containing the created entity data.</returns>
        /// <remarks>Create a new ProductVariation instance on the database</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateProductVariation@1")]
        public CreateProductVariationResponse CreateProductVariation(CreateProductVariationRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(CreateProductVariationRequest);
            args[0] = request;
            // The string must match the private CreateProductVariation, and the types array must
            // hold its single declared parameter type.
            return ((CreateProductVariationResponse)(m_privateObject.Invoke("CreateProductVariation", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ProductVariationService.UpdateProductVariation</summary>
        /// <param name="request">(UpdateProductVariationRequest)UpdateProductVariationRequest opbject containing the entity data and control parameters to do the operation</param>
        /// <returns>UpdateProductVariationnResponse object containing the updated entity data.</returns>
        /// <remarks>Update an instance of ProductVariation on the database.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateProductVariation@1")]
        public UpdateProductVariationResponse UpdateProductVariation(UpdateProductVariationRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(UpdateProductVariationRequest);
            args[0] = request;
            // The cast expects UpdateProductVariationResponse. A changed return type in the
            // service fails here with InvalidCastException.
            return ((UpdateProductVariationResponse)(m_privateObject.Invoke("UpdateProductVariation", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ProductVariationService.DeleteProductVariation</summary>
        /// <param name="request">(DeleteProductVariationRequest)DeleteProductVariationRequest object containing control parameters to operate and the ProductVariation Id to delete.</param>
        /// <returns>DeleteProductVariationResponse object to indicate operation status code</returns>
        /// <remarks>Delete an instance of ProductVariation on the database.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteProductVariation@1")]
        public DeleteProductVariationResponse DeleteProductVariation(DeleteProductVariationRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(DeleteProductVariationRequest);
            args[0] = request;
            // This forwards to DeleteProductVariation by name. A rename there fails only when the
            // test runs.
            return ((DeleteProductVariationResponse)(m_privateObject.Invoke("DeleteProductVariation", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ProductVariationService.GetProductVariation</summary>
        /// <param name="request">(GetProductVariationRequest)GetProductVariationRequest object containing control parameters to operate and the ProductVariation Id.</param>
        /// <returns>GetProductVariationResponse object containing the ProductVariation entity.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetProductVariation@1")]
        public GetProductVariationResponse GetProductVariation(GetProductVariationRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetProductVariationRequest);
            args[0] = request;
            // GetProductVariation and GetProductVariationNew are separate private methods with
            // different request and response types. Do not swap their names.
            return ((GetProductVariationResponse)(m_privateObject.Invoke("GetProductVariation", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ProductVariationService.GetProductVariationNew</summary>
        /// <param name="request">(NewGetProductVariationsRequest)GetProductVariationRequest object containing control parameters to operate and the Product Id.</param>
        /// <returns>NewGetProductVariationResponse new contract to return object containing the ProductVariation entity.</returns>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetProductVariationNew@1")]
        public NewGetProductVariationResponse GetProductVariationNew(NewGetProductVariationsRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(NewGetProductVariationsRequest);
            args[0] = request;
            // The request type is NewGetProductVariationsRequest, plural, while the response type
            // is NewGetProductVariationResponse, singular. Both must match the service exactly.
            return ((NewGetProductVariationResponse)(m_privateObject.Invoke("GetProductVariationNew", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ProductVariationService.GetProductVariations</summary>
        /// <param name="request">(GetProductVariationsRequest)GetProductVariationsRequest object containing control parameters to operate and the Shop relevant data.</param>
        /// <returns>GetProductVariationsResponse object containing the ProductVariation entity list for the shop indicated in request parameter..</returns>
        /// <remarks>Gets all the existing ProductVariations available in the specified shop. For consistency info. will be complete, it will be informed for default locale</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetProductVariations@1")]
        public GetProductVariationsResponse GetProductVariations(GetProductVariationsRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetProductVariationsRequest);
            args[0] = request;
            // The cast expects GetProductVariationsResponse, the list-returning type for a shop.
            return ((GetProductVariationsResponse)(m_privateObject.Invoke("GetProductVariations", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to ProductVariationService.GetProductVariationByTypeName</summary>
        /// <param name="request">(GetProductVariationByTypeNameRequest)GetProductVariationByTypeName object containing parameters to operate and discrimination.</param>
        /// <returns>GetProductVariationByTypeNameResponse object containing the ProductVariation entity list for specified type.</returns>
        /// <remarks>Returns an instance of ProductVariation for the specified AttributeName on the database.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetProductVariationByTypeName@1")]
        public GetProductVariationByTypeNameResponse GetProductVariationByTypeName(GetProductVariationByTypeNameRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetProductVariationByTypeNameRequest);
            args[0] = request;
            // This forwards to GetProductVariationByTypeName. The name and the request type select
            // the method.
            return ((GetProductVariationByTypeNameResponse)(m_privateObject.Invoke("GetProductVariationByTypeName", types, args)));
        }
    }
    
    /// <summary>Represents the private class Telravex.Acs.Services.LocaleService and contains accessors to its private members from the test project.</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.LocaleService")]
    public class LocaleService_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, ILocaleService {
        
        /// <summary>The private type object that is being accessed by the accessor class.</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>Initializes static members of the LocaleService_Accessor class.</summary>
        static LocaleService_Accessor() {
            // The locale service type is looked up by name here. A renamed or moved class makes
            // every LocaleService_Accessor member fail through the static initializer, not through
            // a compiler error.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.LocaleService");
        }
        
        /// <summary>Initializes a new instance of the LocaleService_Accessor class.</summary>
        public LocaleService_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject obj) : 
                base(obj) {
        }
        
        /// <summary>Gets the type of the private class that is being accessed by the accessor class.</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                // This is the shared type handle used by every LocaleService_Accessor.
                return m_privateType;
            }
        }
        
        /// <summary>AttachShadow is a convenience member for attaching the shadow objects to a proxy for instances. AttachShadow provides type-safe access to non-public methods.</summary>
        public static LocaleService_Accessor AttachShadow(object proxy) {
            // The returned accessor forwards to the given proxy, so state held in that instance is
            // shared between direct calls and accessor calls.
            return new LocaleService_Accessor(new PrivateObject(proxy, m_privateType));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to LocaleService.GetLocale</summary>
        /// <param name="request">(GetLocaleRequest)GetLocaleRequest object containing control parameters to operate and the Locale id.</param>
        /// <returns>LocaleResponse object containing the Locale entity.</returns>
        /// <remarks>Returns an instance of Locale for the specified Id on the database.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetLocale@1")]
        public LocaleResponse GetLocale(GetLocaleRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetLocaleRequest);
            args[0] = request;
            // GetLocale and GetOrCreateLocaleByCode both return LocaleResponse. The method name
            // string alone decides which one runs.
            return ((LocaleResponse)(m_privateObject.Invoke("GetLocale", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to LocaleService.GetLocalesAll</summary>
        /// <param name="request">(GetLocalesAllRequest)GetLocalesAllRequest object containing control parameters to operate.</param>
        /// <returns>LocalesResponse object containing the Locale entity list.</returns>
        /// <remarks>Returns all the existing Locales.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetLocalesAll@1")]
        public LocalesResponse GetLocalesAll(GetLocalesAllRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetLocalesAllRequest);
            args[0] = request;
            // This forwards to GetLocalesAll, which takes its own request type even though the
            // call is not filtered by shop.
            return ((LocalesResponse)(m_privateObject.Invoke("GetLocalesAll", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to LocaleService.GetLocalesByShop</summary>
        /// <param name="request">(GetLocalesByShopRequest)GetLocalesByShopRequest object containing control parameters to operate and the Shop relevant data.request</param>
        /// <returns>LocalesResponse object containing the Locale entity list for the shop specified.</returns>
        /// <remarks>Returns all the existing Locales available in the specified shop.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetLocalesByShop@1")]
        public LocalesResponse GetLocalesByShop(GetLocalesByShopRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetLocalesByShopRequest);
            args[0] = request;
            // GetLocalesByShop and GetActiveLocalesByShop share the request type
            // GetLocalesByShopRequest. Only this name string tells the two calls apart.
            return ((LocalesResponse)(m_privateObject.Invoke("GetLocalesByShop", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to LocaleService.GetActiveLocalesByShop</summary>
        /// <param name="request">(GetLocalesByShopRequest)GetLocalesByShopRequest object containing control parameters to operate and the Shop relevant data.request</param>
        /// <returns>LocalesResponse object containing the Locale entity list for the shop specified.</returns>
        /// <remarks>Returns all the existing Active Locales for the specified shop.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetActiveLocalesByShop@1")]
        public LocalesResponse GetActiveLocalesByShop(GetLocalesByShopRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetLocalesByShopRequest);
            args[0] = request;
            // This has the same parameter type as GetLocalesByShop, so a wrong name here would
            // still bind. It would silently return the unfiltered list.
            return ((LocalesResponse)(m_privateObject.Invoke("GetActiveLocalesByShop", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to LocaleService.GetOrCreateLocaleByCode</summary>
        /// <param name="request">(GetOrCreateLocaleByCodeRequest)Request Message</param>
        /// <returns>LocaleResponse instance that contain desired Locale entity</returns>
        /// <remarks>Get a Locale for codeName or create Locale if it does not exists.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetOrCreateLocaleByCode@1")]
        public LocaleResponse GetOrCreateLocaleByCode(GetOrCreateLocaleByCodeRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetOrCreateLocaleByCodeRequest);
            args[0] = request;
            // This forwards to GetOrCreateLocaleByCode. Whether a Locale is created is decided
            // entirely inside the service.
            return ((LocaleResponse)(m_privateObject.Invoke("GetOrCreateLocaleByCode", types, args)));
        }
    }
    
    /// <summary>Represents the private class Telravex.Acs.Services.DiscountRuleService and contains accessors to its private members from the test project.</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.DiscountRuleService")]
    public class DiscountRuleService_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IDiscountRuleService {
        
        /// <summary>The private type object that is being accessed by the accessor class.</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>Initializes static members of the DiscountRuleService_Accessor class.</summary>
        static DiscountRuleService_Accessor() {
            // The discount-rule service type is looked up by name here. Keep this string in step
            // with the real namespace and class name, or the accessor fails when first used.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.DiscountRuleService");
        }
        
        /// <summary>Initializes a new instance of the DiscountRuleService_Accessor class.</summary>
        public DiscountRuleService_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject obj) : 
                base(obj) {
        }
        
        /// <summary>Gets the type of the private class that is being accessed by the accessor class.</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                // This is the shared type handle used by every DiscountRuleService_Accessor.
                return m_privateType;
            }
        }
        
        /// <summary>AttachShadow is a convenience member for attaching the shadow objects to a proxy for instances. AttachShadow provides type-safe access to non-public methods.</summary>
        public static DiscountRuleService_Accessor AttachShadow(object proxy) {
            // This wraps an existing DiscountRuleService instance. No new service object is
            // created here.
            return new DiscountRuleService_Accessor(new PrivateObject(proxy, m_privateType));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to DiscountRuleService.CreateDiscountRule</summary>
        /// <param name="request">(CreateDiscountRuleRequest)This object contains parameters that control operation and additionaly the entity to be created</param>
        /// <returns>The operation return this object which contains the created entity and the operation status code</returns>
        /// <remarks>Create a new DiscountRule instance on the database</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateDiscountRule@1")]
        public CreateDiscountRuleResponse CreateDiscountRule(CreateDiscountRuleRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(CreateDiscountRuleRequest);
            args[0] = request;
            // The string must match the private CreateDiscountRule. The cast expects
            // CreateDiscountRuleResponse.
            return ((CreateDiscountRuleResponse)(m_privateObject.Invoke("CreateDiscountRule", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to DiscountRuleService.UpdateDiscountRule</summary>
        /// <param name="request">(UpdateDiscountRuleRequest)This object contains parameters that control operation and additionaly the entity to be updated.</param>
        /// <returns>The operation return this object which contains the updated entity and the operation status code</returns>
        /// <remarks>Updates an instance of DiscountRule on the Product</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateDiscountRule@1")]
        public UpdateDiscountRuleResponse UpdateDiscountRule(UpdateDiscountRuleRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(UpdateDiscountRuleRequest);
            args[0] = request;
            // This forwards to UpdateDiscountRule. A mismatch in the name or the parameter type
            // shows up only at run time.
            return ((UpdateDiscountRuleResponse)(m_privateObject.Invoke("UpdateDiscountRule", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to DiscountRuleService.DeleteDiscountRule</summary>
        /// <param name="request">(DeleteDiscountRuleRequest)This object contains parameters that control operation and additionaly the entity to be deleted.</param>
        /// <returns>The operation return this object which contains no additional information only the operation status code</returns>
        /// <remarks>Deletes an instance of DiscountRule on the Product</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteDiscountRule@1")]
        public DeleteDiscountRuleResponse DeleteDiscountRule(DeleteDiscountRuleRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(DeleteDiscountRuleRequest);
            args[0] = request;
            // This forwards to DeleteDiscountRule by name with its single request type.
            return ((DeleteDiscountRuleResponse)(m_privateObject.Invoke("DeleteDiscountRule", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to DiscountRuleService.GetDiscountRule</summary>
        /// <param name="request">(GetDiscountRuleRequest)This object contains parameters that control operation and additionaly the id of the entity to be retrieved.</param>
        /// <returns>The operation return this object which contains the entity read and the operation status code</returns>
        /// <remarks>Returns an instance of DiscountRule that are identified with the Id parameter as the unique key used in database.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetDiscountRule@1")]
        public GetDiscountRuleResponse GetDiscountRule(GetDiscountRuleRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetDiscountRuleRequest);
            args[0] = request;
            // This forwards to GetDiscountRule, the single-entity read. GetDiscountRulesByShop
            // uses a different request type.
            return ((GetDiscountRuleResponse)(m_privateObject.Invoke("GetDiscountRule", types, args)));
        }
        
        /// <summary>A shadow method to allow access to the private-protected class method equivalent to DiscountRuleService.GetDiscountRulesByShop</summary>
        /// <param name="request">(GetDiscountRulesByShopRequest)This object contains parameters that control operation and additionaly the entity to be retrieved.</param>
        /// <returns>The operation return this object which contains the entity list read and the operation status code</returns>
        /// <remarks>Returns an instance of DiscountRule for the shop identified with the Id parameter as the unique key used in database.</remarks>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetDiscountRulesByShop@1")]
        public GetDiscountRulesByShopResponse GetDiscountRulesByShop(GetDiscountRulesByShopRequest request) {
            object[] args = new object[1];
            Type[] types = new Type[1];
            types[0] = typeof(GetDiscountRulesByShopRequest);
            args[0] = request;
            // The cast expects GetDiscountRulesByShopResponse, which is distinct from the
            // single-rule GetDiscountRuleResponse.
            return ((GetDiscountRulesByShopResponse)(m_privateObject.Invoke("GetDiscountRulesByShop", types, args)));
        }
    }
}
