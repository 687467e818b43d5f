namespace Telravex.Acs.Services
{
    using System;
    using Telravex.Acs.Services.Messages.Discounts;
    using Microsoft.VisualStudio.TestTools.UnitTesting;



    /// <summary>
    /// Accesses internal members of type: DiscountService
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.DiscountService")]
    public class DiscountService_Accessor : BaseShadow, IDiscountService
    {
        /// <summary>
        /// The shadowed type.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscountService_Accessor"/> class.
        /// </summary>
        /// <param name="targetInstance">The target instance.</param>
        public DiscountService_Accessor(PrivateObject targetInstance) :
            base(targetInstance)
        {
        }

        /// <summary>
        /// Initializes the <see cref="DiscountService_Accessor"/> class.
        /// </summary>
        static DiscountService_Accessor()
        {
            // The discount service type comes from the same EntityServices assembly as the other
            // accessors, so a change to that assembly's identity breaks them all together.
            m_privateType = new PrivateType(@"Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.DiscountService"); 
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
        public static DiscountService_Accessor AttachShadow(object obj)
        {
            // The accessor is valid only for a DiscountService instance or one derived from it,
            // because the private type is fixed to DiscountService.
            return new DiscountService_Accessor(new PrivateObject(obj, m_privateType));
        }

        #region IDiscountService Members

        /// <summary>
        /// Returns the Discounts for the specified department
        /// </summary>
        /// <param name="request">A GetDiscountByDepartmentIdRequest object.</param>
        /// <returns>A GetDiscountByDepartmentIdResponse object.</returns>
        [ShadowingAttribute("GetDiscountByDepartmentId@1")]
        public GetDiscountByDepartmentIdResponse GetDiscountByDepartmentId(GetDiscountByDepartmentIdRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(GetDiscountByDepartmentIdRequest) };
            object[] argsTypeValues = new object[1] { request };
            // Because the accessor also implements IDiscountService, a test can use it wherever
            // that interface is expected while the call still goes to the wrapped object's method.
            return (GetDiscountByDepartmentIdResponse)m_privateObject.Invoke("GetDiscountByDepartmentId", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Associates a discount price to a variation
        /// </summary>
        /// <param name="request">A CreateDiscountPriceRequest object.</param>
        /// <returns>A CreateDiscountPriceResponse object.</returns>
        [ShadowingAttribute("CreateDiscountPrice@1")]
        public CreateDiscountPriceResponse CreateDiscountPrice(CreateDiscountPriceRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(CreateDiscountPriceRequest) };
            object[] argsTypeValues = new object[1] { request };
            // The request is handed through untouched; any check on the discount price happens in
            // the service method, not here.
            return (CreateDiscountPriceResponse)m_privateObject.Invoke("CreateDiscountPrice", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Updates the discount price to a variation
        /// </summary>
        /// <param name="request">A UpdateDiscountPriceRequest object.</param>
        /// <returns>A UpdateDiscountPriceResponse object.</returns>
        [ShadowingAttribute("UpdateDiscountPrice@1")]
        public UpdateDiscountPriceResponse UpdateDiscountPrice(UpdateDiscountPriceRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(UpdateDiscountPriceRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (UpdateDiscountPriceResponse)m_privateObject.Invoke("UpdateDiscountPrice", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns the discount prices for the request
        /// </summary>
        /// <param name="request">A GetDiscountPricesRequest object.</param>
        /// <returns>A GetDiscountPricesResponse containing the discount prices.</returns>
        [ShadowingAttribute("GetDiscountPrices@1")]
        public GetDiscountPricesResponse GetDiscountPrices(GetDiscountPricesRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(GetDiscountPricesRequest) };
            object[] argsTypeValues = new object[1] { request };
            // The argument types listed here must match the service method's parameter list
            // exactly, or the reflective lookup finds no method.
            return (GetDiscountPricesResponse)m_privateObject.Invoke("GetDiscountPrices", argsTypes, argsTypeValues);
        }

        #region PurchaseDiscount

        /// <summary>
        /// Returns all Purchase based Discounts.
        /// </summary>
        /// <param name="request">A ReadAllPurchaseDiscountsRequest object.</param>
        /// <returns>ReadAllPurchaseDiscountsResponse containing the Purchase Discounts.</returns>
        [ShadowingAttribute("ReadAllPurchaseDiscounts@1")]
        public ReadAllPurchaseDiscountsResponse ReadAllPurchaseDiscounts(ReadAllPurchaseDiscountsRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ReadAllPurchaseDiscountsRequest) };
            object[] argsTypeValues = new object[1] { request };
            // The purchase-discount calls follow the same reflective pattern, each looking up its
            // method by name and the single request type.
            return (ReadAllPurchaseDiscountsResponse)m_privateObject.Invoke("ReadAllPurchaseDiscounts", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Create a new Purchase based Discount.
        /// </summary>
        /// <param name="request">A CreatePurchaseDiscountRequest object.</param>
        /// <returns>CreatePurchaseDiscountResponse containing the Purchase Discount.</returns>
        [ShadowingAttribute("CreatePurchaseDiscount@1")]
        public CreatePurchaseDiscountResponse CreatePurchaseDiscount(CreatePurchaseDiscountRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(CreatePurchaseDiscountRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (CreatePurchaseDiscountResponse)m_privateObject.Invoke("CreatePurchaseDiscount", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Update a Purchase based Discount.
        /// </summary>
        /// <param name="request">A UpdatePurchaseDiscountRequest object.</param>
        /// <returns>UpdatePurchaseDiscountResponse containing the updated Purchase Discount.</returns>
        [ShadowingAttribute("UpdatePurchaseDiscount@1")]
        public UpdatePurchaseDiscountResponse UpdatePurchaseDiscount(UpdatePurchaseDiscountRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(UpdatePurchaseDiscountRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (UpdatePurchaseDiscountResponse)m_privateObject.Invoke("UpdatePurchaseDiscount", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns the Purchase Discount instance for a given id.
        /// </summary>
        /// <param name="request">A GetPurchaseDiscountByIdRequest, containing the id for the Purchase discount to read.</param>
        /// <returns>A GetPurchaseDiscountByIdResponse containing the read Discount.</returns>
        [ShadowingAttribute("GetPurchaseDiscountById@1")]
        public GetPurchaseDiscountByIdResponse GetPurchaseDiscountById(GetPurchaseDiscountByIdRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(GetPurchaseDiscountByIdRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (GetPurchaseDiscountByIdResponse)m_privateObject.Invoke("GetPurchaseDiscountById", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Deletes the Purchase Discount instance for a given id.
        /// </summary>
        /// <param name="request">A DeletePurchaseDiscountRequest, containing the id for the Purchase discount to delete.</param>
        /// <returns>A DeletePurchaseDiscountResponse object.</returns>
        [ShadowingAttribute("DeletePurchaseDiscount@1")]
        public DeletePurchaseDiscountResponse DeletePurchaseDiscount(DeletePurchaseDiscountRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(DeletePurchaseDiscountRequest) };
            object[] argsTypeValues = new object[1] { request };
            // Deleting by id relies on the service method; this wrapper adds no check of its own
            // that the id exists.
            return (DeletePurchaseDiscountResponse)m_privateObject.Invoke("DeletePurchaseDiscount", argsTypes, argsTypeValues);
        }

        #endregion PurchaseDiscount
        #endregion
    }
}
