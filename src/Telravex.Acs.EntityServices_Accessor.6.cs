/*
 * Two wrapper classes let test code call an AffiliateService or AffiliatePriceService instance
 * through the IAffiliateService and IAffiliatePriceService interfaces, using MSTest reflection
 * helpers. Each class has a static constructor that resolves its target type once from name
 * strings and stores it in a static PrivateType. AttachShadow pairs an existing service object
 * with that type and passes the result to the constructor. The base class keeps that pairing as
 * m_privateObject. Each interface method packs its single request into parallel type and argument
 * arrays, calls Invoke by member name, and casts the returned object to the expected response
 * type.
 */
namespace Telravex.Acs.Services
{
using Telravex.Acs.Services.Messages.Affiliates;
using Telravex.Acs.Services.Messages.AffiliatePrices;

    /// <summary>
    /// The Shadowing attribute names the service type this class wraps. Because the class also
    /// implements IAffiliateService, it can be passed wherever that interface is expected, and each
    /// call is forwarded by reflection instead of being dispatched directly.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("Telravex.Acs.Services.AffiliateService")]
    public class AffiliateService_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IAffiliateService
    {

        /// <summary>
        /// Shared by every instance of this class and assigned only in the static constructor, so
        /// ShadowedType and AttachShadow always see a resolved type.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static AffiliateService_Accessor()
        {
            // The type is found from an assembly display name and a full type name given as
            // strings. Renaming the service class, its namespace or its assembly therefore breaks
            // only at run time, and a failure here surfaces as a TypeInitializationException the
            // first time this class is used.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.AffiliateService");
        }

        /// <summary>
        /// The base constructor stores privateObject as m_privateObject, which every forwarding
        /// method below calls Invoke on.
        /// </summary>
        public AffiliateService_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                // Returns the PrivateType that the static constructor built; no new lookup happens
                // on each read.
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an existing target instead of creating a new service. The target is paired with
        /// the cached type so that member lookups resolve against the service class.
        /// </summary>
        public static AffiliateService_Accessor AttachShadow(object target)
        {
            return new AffiliateService_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("CreateAffiliate@1")]
        public Telravex.Acs.Services.Messages.Affiliates.CreateAffiliateResponse CreateAffiliate(Telravex.Acs.Services.Messages.Affiliates.CreateAffiliateRequest request)
        {
            // A one-element type array is built beside the argument array. The explicit parameter
            // type lets Invoke choose the member with exactly this signature even when request is
            // null, because no type can be inferred from a null argument.
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.Affiliates.CreateAffiliateRequest);
            args[0] = request;
            // The name string must match the service member exactly, and the compiler does not
            // check it. The object result is then cast, so a null return passes through, while a
            // result of another type throws InvalidCastException.
            return ((Telravex.Acs.Services.Messages.Affiliates.CreateAffiliateResponse)(m_privateObject.Invoke("CreateAffiliate", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("UpdateAffiliate@1")]
        public Telravex.Acs.Services.Messages.Affiliates.UpdateAffiliateResponse UpdateAffiliate(Telravex.Acs.Services.Messages.Affiliates.UpdateAffiliateRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.Affiliates.UpdateAffiliateRequest);
            args[0] = request;
            // Follows the same forwarding steps as CreateAffiliate; only the request type, the
            // invoked name and the response cast change.
            return ((Telravex.Acs.Services.Messages.Affiliates.UpdateAffiliateResponse)(m_privateObject.Invoke("UpdateAffiliate", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("DeleteAffiliate@1")]
        public Telravex.Acs.Services.Messages.Affiliates.DeleteAffiliateResponse DeleteAffiliate(Telravex.Acs.Services.Messages.Affiliates.DeleteAffiliateRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.Affiliates.DeleteAffiliateRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Affiliates.DeleteAffiliateResponse)(m_privateObject.Invoke("DeleteAffiliate", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("ReadAffiliate@1")]
        public Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateResponse ReadAffiliate(Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateResponse)(m_privateObject.Invoke("ReadAffiliate", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("ReadAffiliateByCode@1")]
        public Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateResponse ReadAffiliateByCode(Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateByCodeRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateByCodeRequest);
            args[0] = request;
            // Returns ReadAffiliateResponse, the same response type as ReadAffiliate; only the
            // request type and the invoked member name differ between the two.
            return ((Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateResponse)(m_privateObject.Invoke("ReadAffiliateByCode", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("ReadAffiliatesBySearchTerm@1")]
        public Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateBySearchTermResponse ReadAffiliatesBySearchTerm(Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateBySearchTermRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateBySearchTermRequest);
            args[0] = request;
            // The invoked name follows the plural method name ReadAffiliatesBySearchTerm, not the
            // singular request and response type names.
            return ((Telravex.Acs.Services.Messages.Affiliates.ReadAffiliateBySearchTermResponse)(m_privateObject.Invoke("ReadAffiliatesBySearchTerm", types, args)));
        }
    }
    
    /// <summary>
    /// Wraps AffiliatePriceService for IAffiliatePriceService callers in the same way as the
    /// affiliate wrapper above.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("Telravex.Acs.Services.AffiliatePriceService")]
    public class AffiliatePriceService_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IAffiliatePriceService
    {

        /// <summary>
        /// A separate static field from the one in AffiliateService_Accessor, so each class caches
        /// and resolves its own type independently.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static AffiliatePriceService_Accessor()
        {
            // Uses the same assembly string as the affiliate wrapper. If resolution fails, only
            // this class's static initialization fails, on its first use.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.AffiliatePriceService");
        }
        
        public AffiliatePriceService_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static AffiliatePriceService_Accessor AttachShadow(object target)
        {
            // Pairs the given target with the price service type. The forwarding methods below
            // find their members only if the target is an instance of that type.
            return new AffiliatePriceService_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("AddAffiliatePrice@1")]
        public Telravex.Acs.Services.Messages.AffiliatePrices.AddAffiliatePriceResponse AddAffiliatePrice(Telravex.Acs.Services.Messages.AffiliatePrices.AddAffiliatePriceRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.AffiliatePrices.AddAffiliatePriceRequest);
            args[0] = request;
            // As with the affiliate methods, the cast is the only type check on the result.
            return ((Telravex.Acs.Services.Messages.AffiliatePrices.AddAffiliatePriceResponse)(m_privateObject.Invoke("AddAffiliatePrice", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("UpdateAffiliatePrice@1")]
        public Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceResponse UpdateAffiliatePrice(Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceResponse)(m_privateObject.Invoke("UpdateAffiliatePrice", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("UpdateByCurrency@1")]
        public Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceByCurrencyResponse UpdateByCurrency(Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceByCurrencyRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceByCurrencyRequest);
            args[0] = request;
            // The invoked name is UpdateByCurrency, while the request and response types are named
            // UpdateAffiliatePriceByCurrency. A rename on the service side must be copied into
            // this string by hand.
            return ((Telravex.Acs.Services.Messages.AffiliatePrices.UpdateAffiliatePriceByCurrencyResponse)(m_privateObject.Invoke("UpdateByCurrency", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("ReadAffiliatePrice@1")]
        public Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceResponse ReadAffiliatePrice(Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceRequest);
            args[0] = request;
            // Forwards ReadAffiliatePriceRequest unchanged; the request's contents are not checked
            // here, so any validation happens inside the service.
            return ((Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceResponse)(m_privateObject.Invoke("ReadAffiliatePrice", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing("ReadByCurrency@1")]
        public Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceByCurrencyResponse ReadByCurrency(Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceByCurrencyRequest request)
        {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceByCurrencyRequest);
            args[0] = request;
            // Like UpdateByCurrency, a mismatch between this name and the service member shows up
            // only when the call is made, through Invoke's member lookup.
            return ((Telravex.Acs.Services.Messages.AffiliatePrices.ReadAffiliatePriceByCurrencyResponse)(m_privateObject.Invoke("ReadByCurrency", types, args)));
        }
    }
}
