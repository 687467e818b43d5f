namespace Telravex.Acs.Services
{
    using System;
    using Telravex.Acs.Services.Messages.Payments;
    using Microsoft.VisualStudio.TestTools.UnitTesting;



    /// <summary>
    /// Accesses internal members of type: PaymentService
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.PaymentService")]
    public class PaymentService_Accessor : BaseShadow, IPaymentService
    {
        /// <summary>
        /// The shadowed type.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentService_Accessor"/> class.
        /// </summary>
        /// <param name="targetInstance">The target instance.</param>
        public PaymentService_Accessor(PrivateObject targetInstance) :
            base(targetInstance)
        {
        }

        /// <summary>
        /// Initializes the <see cref="PaymentService_Accessor"/> class.
        /// </summary>
        static PaymentService_Accessor()
        {
            // PaymentService is loaded from the EntityServices assembly under this full name, so
            // renaming or moving it breaks the accessor only when the test runs.
            m_privateType = new PrivateType(@"Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.PaymentService"); 
        }
        
        /// <summary>
        /// Gets the type of the shadows.
        /// </summary>
        /// <value>The type of the shadows.</value>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Attaches the shadow.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public static PaymentService_Accessor AttachShadow(object obj)
        {
            // The wrapper works only for a PaymentService instance or one derived from it, because
            // the private type is fixed to PaymentService.
            return new PaymentService_Accessor(new PrivateObject(obj, m_privateType));
        }

        /// <summary>
        /// Returns a valid GiftCard based on the request Pin and currency.
        /// </summary>
        /// <param name="request">GetValidGiftCardByPinForCurrencyRequest object containing the requested Pin.</param>
        /// <returns>GetValidGiftCardByPinForCurrencyResponse containing the read GiftCard.</returns>
        [ShadowingAttribute("GetValidGiftCardByPinForCurrency@1")]
        public GetValidGiftCardByPinForCurrencyResponse GetValidGiftCardByPinForCurrency(GetValidGiftCardByPinForCurrencyRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(GetValidGiftCardByPinForCurrencyRequest) };
            object[] argsTypeValues = new object[1] { request };
            // Both the PIN and the currency travel inside the request object, and this wrapper
            // passes them through unchanged to the service method.
            return (GetValidGiftCardByPinForCurrencyResponse)m_privateObject.Invoke("GetValidGiftCardByPinForCurrency", argsTypes, argsTypeValues);
        }
    }
}
