namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.PaymentProcessing;
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///This class is used to provide access to the following shadowed type(s): 
    ///    PaymentProcessingService
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.PaymentProcessingService")]
    public class PaymentProcessingService_Accessor : BaseShadow, IPaymentProcessingService
    {
        /// <summary>
        /// Shared by every accessor of this class. It names the type that PrivateObject wrappers
        /// are bound to.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// Runs before the first use of any member, so m_privateType is set before AttachShadow or
        /// Invoke reads it.
        /// </summary>
        static PaymentProcessingService_Accessor()
        {
            //Defer the loading of the shadowed type
            //we want to do this so that the ctor for 
            //PrivateType will not cause the assembly to be
            //loaded until the test engine calls GetShadowedType()
            m_privateType = (new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.PaymentProcessingService"));
        }

        /// <summary>
        ///Underlying type reference property
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the PrivateType shared by all instances of this accessor.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///Shadow constructor. Use this constructor if the target type is an instance method.
        ///</summary>
        /// <param name="target">Instance of the underlying type this<see cref="PaymentProcessingService_Accessor"/>
        ///will shadow</param>
        /// <returns>A shadow accessor that can set and get internals from the target instance</returns>
        /// <remarks>For instance methods, a shadow accessor holds a reference to an instance of the 
        ///underlying type it shadows</remarks>
        public static PaymentProcessingService_Accessor AttachShadow(object target)
        {
            // The target should be a PaymentProcessingService instance. Every call on the returned
            // wrapper goes to that same object.
            return new PaymentProcessingService_Accessor(new PrivateObject(target, m_privateType));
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
        public PaymentProcessingService_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        /// <summary>
        ///A wrapper for the private method.
        ///Method: ProcessPayment(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <returns>Response message containing requested property values.</returns> 
        [ShadowingAttribute("ProcessPayment@1")]
        public ProcessPaymentResponse ProcessPayment(ProcessPaymentRequest request)
        {
            // The single parameter type must equal the private ProcessPayment parameter exactly,
            // or the lookup fails at run time.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(ProcessPaymentRequest);
            args[0] = request;
            // The cast requires the real method to return a ProcessPaymentResponse. The name
            // string must match the private member.
            return ((ProcessPaymentResponse)(m_privateObject.Invoke("ProcessPayment", types, args)));
        }
    }
}
