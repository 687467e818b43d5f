namespace Telravex.Acs.Services
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Telravex.Acs.Services.Messages.GiftCertificates;
    
    
    /// <summary>
    ///This class is used to provide access to the following shadowed type(s): 
    ///    GiftCertificateService
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.GiftCertificateService")]
    public class GiftCertificateService_Accessor : BaseShadow, IGiftCertificateService
    {
        /// <summary>
        /// Shared by every accessor of this class. It names the type that static calls and new
        /// PrivateObject wrappers are resolved against.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// The static constructor runs before the first use of any member of this class, so
        /// m_privateType is set before AttachShadow or any Invoke can read it.
        /// </summary>
        static GiftCertificateService_Accessor()
        {
            //Defer the loading of the shadowed type
            //we want to do this so that the ctor for 
            //PrivateType will not cause the assembly to be
            //loaded until the test engine calls GetShadowedType()
            m_privateType = (new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.GiftCertificateService"));
        }

        /// <summary>
        ///Underlying type reference property
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the same PrivateType for every caller. Tests that need static members of the
            // service can use it directly.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///Shadow constructor. Use this constructor if the target type is an instance method.
        ///</summary>
        /// <param name="target">Instance of the underlying type this<see cref="GiftCertificateService_Accessor"/>
        ///will shadow</param>
        /// <returns>A shadow accessor that can set and get internals from the target instance</returns>
        /// <remarks>For instance methods, a shadow accessor holds a reference to an instance of the 
        ///underlying type it shadows</remarks>
        public static GiftCertificateService_Accessor AttachShadow(object target)
        {
            // The target must be an instance of the shadowed service type, since the PrivateObject
            // is built against m_privateType. Each call makes a new wrapper around the same
            // target, so state lives in the target, not in the accessor.
            return new GiftCertificateService_Accessor(new PrivateObject(target, m_privateType));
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
        public GiftCertificateService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        /// <summary>
        ///A wrapper for the private method.
        ///Method: CreateGiftCertificate(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("CreateGiftCertificate@1")]
        public CreateGiftCertificateResponse CreateGiftCertificate(CreateGiftCertificateRequest request)
        {
            // The types array picks the overload by exact parameter type, so it must list the real
            // method's parameter types in order. A mismatch makes the lookup fail at run time
            // rather than at compile time.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(CreateGiftCertificateRequest);
            args[0] = request;
            // The method name string must match the private member exactly; renaming the service
            // method without changing this string breaks only at run time. The cast requires the
            // real method to return this response type.
            return ((CreateGiftCertificateResponse)(m_privateObject.Invoke("CreateGiftCertificate", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: DeleteGiftCertificate(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("DeleteGiftCertificate@1")]
        public DeleteGiftCertificateResponse DeleteGiftCertificate(DeleteGiftCertificateRequest request)
        {
            // Same pattern as CreateGiftCertificate: one parameter type, one argument, looked up
            // by name and exact type.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(DeleteGiftCertificateRequest);
            args[0] = request;
            return ((DeleteGiftCertificateResponse)(m_privateObject.Invoke("DeleteGiftCertificate", types, args)));
        }
        
        /// <summary>
        ///A wrapper for the private method.
        ///Method: GetGiftCertificateByAmount(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("GetGiftCertificateByAmount@1")]
        public GetGiftCertificateByAmountResponse GetGiftCertificateByAmount(GetGiftCertificateByAmountRequest request)
        {
            // Same pattern: the request type here selects the overload of
            // GetGiftCertificateByAmount.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(GetGiftCertificateByAmountRequest);
            args[0] = request;
            return ((GetGiftCertificateByAmountResponse)(m_privateObject.Invoke("GetGiftCertificateByAmount", types, args)));
        }
    }
}
