namespace Telravex.Acs.Services
{
    using System;
    using Telravex.Acs.Services.Messages.Manufacturers;
    using Microsoft.VisualStudio.TestTools.UnitTesting;



    /// <summary>
    /// Accesses internal members of type: ManufacturerService
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.ManufacturerService")]
    public class ManufacturerService_Accessor : BaseShadow, IManufacturerService
    {
        /// <summary>
        /// The shadowed type.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes a new instance of the <see cref="ManufacturerService_Accessor"/> class.
        /// </summary>
        /// <param name="targetInstance">The target instance.</param>
        public ManufacturerService_Accessor(PrivateObject targetInstance) :
            base(targetInstance)
        {
        }

        /// <summary>
        /// Initializes the <see cref="ManufacturerService_Accessor"/> class.
        /// </summary>
        static ManufacturerService_Accessor()
        {
            // ManufacturerService lives in the EntityServices assembly under the Services
            // namespace, so both the assembly name and the full type name must stay as written for
            // the lookup to find it.
            m_privateType = new PrivateType(@"Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ManufacturerService"); 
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
        public static ManufacturerService_Accessor AttachShadow(object obj)
        {
            // The instance passed in must be a ManufacturerService or derive from it; the calls
            // below use this wrapper to reach its members by reflection.
            return new ManufacturerService_Accessor(new PrivateObject(obj, m_privateType));
        }

        /// <summary>
        /// Adds a new Manufacturer.
        /// </summary>
        /// <param name="request">A CreateManufacturerRequest object.</param>
        /// <returns>CreateManufacturerResponse containing the created Manufacturer.</returns>
        [ShadowingAttribute("CreateManufacturer@1")]
        public CreateManufacturerResponse CreateManufacturer(CreateManufacturerRequest request)
        {
            // Passing the exact parameter types chooses one overload by signature, so adding
            // another single-argument CreateManufacturer overload will not make this call
            // ambiguous.
            Type[] argsTypes = new Type[1] { typeof(CreateManufacturerRequest) };
            object[] argsTypeValues = new object[1] { request };
            // An exception thrown inside the service method reaches the test through the
            // reflective invoke; the cast expects the service to keep this exact response type.
            return (CreateManufacturerResponse)m_privateObject.Invoke("CreateManufacturer", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Updates a Manufacturer.
        /// </summary>
        /// <param name="request">A UpdateManufacturerRequest object.</param>
        /// <returns>UpdateManufacturerResponse containing the updated Manufacturer.</returns>
        [ShadowingAttribute("UpdateManufacturer@1")]
        public UpdateManufacturerResponse UpdateManufacturer(UpdateManufacturerRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(UpdateManufacturerRequest) };
            object[] argsTypeValues = new object[1] { request };
            // Like the other wrappers, this one passes the request through unchanged, so a null
            // request reaches the service method as null.
            return (UpdateManufacturerResponse)m_privateObject.Invoke("UpdateManufacturer", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Toggles the active state of a Manufacturer.
        /// </summary>
        /// <param name="request">A ToggleActiveManufacturerRequest object.</param>
        /// <returns>A ToggleActiveManufacturerResponse object.</returns>
        [ShadowingAttribute("ToggleActiveManufacturer@1")]
        public ToggleActiveManufacturerResponse ToggleActiveManufacturer(ToggleActiveManufacturerRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ToggleActiveManufacturerRequest) };
            object[] argsTypeValues = new object[1] { request };
            // The method is found by its name string, so renaming ToggleActiveManufacturer in the
            // service breaks this call only when the test runs, not when it is built.
            return (ToggleActiveManufacturerResponse)m_privateObject.Invoke("ToggleActiveManufacturer", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns a Manufacturer based on a Manufacturer id.
        /// </summary>
        /// <param name="request">A ManufacturerReadByIdRequest object.</param>
        /// <returns>ManufacturerReadByIdResponse containing the Manufacturer.</returns>
        [ShadowingAttribute("ManufacturerReadById@1")]
        public ManufacturerReadByIdResponse ManufacturerReadById(ManufacturerReadByIdRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerReadByIdRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (ManufacturerReadByIdResponse)m_privateObject.Invoke("ManufacturerReadById", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns a Manufacturer based on a Manufacturer name.
        /// </summary>
        /// <param name="request">A ManufacturerReadByNameRequest object.</param>
        /// <returns>ManufacturerReadByNameResponse containing the Manufacturer.</returns>
        [ShadowingAttribute("ManufacturerReadByName@1")]
        public ManufacturerReadByNameResponse ManufacturerReadByName(ManufacturerReadByNameRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerReadByNameRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (ManufacturerReadByNameResponse)m_privateObject.Invoke("ManufacturerReadByName", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns the complete list of Manufacturers.
        /// </summary>
        /// <param name="request">A ManufacturerReadAllRequest object.</param>
        /// <returns>ManufacturerReadAllResponse containing the Manufacturer list.</returns>
        [ShadowingAttribute("ManufacturerReadAll@1")]
        public ManufacturerReadAllResponse ManufacturerReadAll(ManufacturerReadAllRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerReadAllRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (ManufacturerReadAllResponse)m_privateObject.Invoke("ManufacturerReadAll", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns the complete list of Active Manufacturers.
        /// </summary>
        /// <param name="request">A ManufacturerReadAllActiveRequest object.</param>
        /// <returns>ManufacturerReadAllActiveResponse containing the Manufacturer list.</returns>
        [ShadowingAttribute("ManufacturerReadAllActive@1")]
        public ManufacturerReadAllActiveResponse ManufacturerReadAllActive(ManufacturerReadAllActiveRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerReadAllActiveRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (ManufacturerReadAllActiveResponse)m_privateObject.Invoke("ManufacturerReadAllActive", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns a list of Manufacturers based on a search.
        /// </summary>
        /// <param name="request">A ManufacturerReadPagedBySearchRequest object.</param>
        /// <returns>ManufacturerReadPagedBySearchResponse containing the Manufacturer list.</returns>
        [ShadowingAttribute("ManufacturerReadPagedBySearch@1")]
        public ManufacturerReadPagedBySearchResponse ManufacturerReadPagedBySearch(ManufacturerReadPagedBySearchRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerReadPagedBySearchRequest) };
            object[] argsTypeValues = new object[1] { request };
            // The paged search takes a single request argument, and any paging or search values
            // travel inside that request object.
            return (ManufacturerReadPagedBySearchResponse)m_privateObject.Invoke("ManufacturerReadPagedBySearch", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns a list of Discounts for a Manufacturer.
        /// </summary>
        /// <param name="request">A ManufacturerReadAllDiscountsRequest object.</param>
        /// <returns>ManufacturerReadAllDiscountsResponse containing list of Discounts</returns>
        [ShadowingAttribute("ManufacturerReadAllDiscounts@1")]
        public ManufacturerReadAllDiscountsResponse ManufacturerReadAllDiscounts(ManufacturerReadAllDiscountsRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerReadAllDiscountsRequest) };
            object[] argsTypeValues = new object[1] { request };
            // Each discount operation resolves its target by method name and the request type,
            // following the same pattern as the manufacturer calls above.
            return (ManufacturerReadAllDiscountsResponse)m_privateObject.Invoke("ManufacturerReadAllDiscounts", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Creates a new Discount for a Manufacturer.
        /// </summary>
        /// <param name="request">A ManufacturerCreateDiscountRequest object.</param>
        /// <returns>ManufacturerCreateDiscountResponse containing the created Discount</returns>
        [ShadowingAttribute("ManufacturerCreateDiscount@1")]
        public ManufacturerCreateDiscountResponse ManufacturerCreateDiscount(ManufacturerCreateDiscountRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerCreateDiscountRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (ManufacturerCreateDiscountResponse)m_privateObject.Invoke("ManufacturerCreateDiscount", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Updates a Discount for a Manufacturer.
        /// </summary>
        /// <param name="request">A ManufacturerUpdateDiscountRequest object.</param>
        /// <returns>ManufacturerUpdateDiscountResponse containing the updated Discount</returns>
        [ShadowingAttribute("ManufacturerUpdateDiscount@1")]
        public ManufacturerUpdateDiscountResponse ManufacturerUpdateDiscount(ManufacturerUpdateDiscountRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerUpdateDiscountRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (ManufacturerUpdateDiscountResponse)m_privateObject.Invoke("ManufacturerUpdateDiscount", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Returns a Manufacturer Discount based on a given id.
        /// </summary>
        /// <param name="request">A ManufacturerGetDiscountByIdRequest object.</param>
        /// <returns>ManufacturerGetDiscountByIdResponse containing the Discount.</returns>
        [ShadowingAttribute("ManufacturerGetDiscountById@1")]
        public ManufacturerGetDiscountByIdResponse ManufacturerGetDiscountById(ManufacturerGetDiscountByIdRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerGetDiscountByIdRequest) };
            object[] argsTypeValues = new object[1] { request };
            return (ManufacturerGetDiscountByIdResponse)m_privateObject.Invoke("ManufacturerGetDiscountById", argsTypes, argsTypeValues);
        }

        /// <summary>
        /// Deletes a Manufacturer Discount based on a given id.
        /// </summary>
        /// <param name="request">A ManufacturerDeleteDiscountRequest object.</param>
        /// <returns>A ManufacturerDeleteDiscountResponse object.</returns>
        [ShadowingAttribute("ManufacturerDeleteDiscount@1")]
        public ManufacturerDeleteDiscountResponse ManufacturerDeleteDiscount(ManufacturerDeleteDiscountRequest request)
        {
            Type[] argsTypes = new Type[1] { typeof(ManufacturerDeleteDiscountRequest) };
            object[] argsTypeValues = new object[1] { request };
            // Delete returns its response object in the same way as the other operations, so a
            // test can inspect the result after the call.
            return (ManufacturerDeleteDiscountResponse)m_privateObject.Invoke("ManufacturerDeleteDiscount", argsTypes, argsTypeValues);
        }

        [ShadowingAttribute("duplicateManufacturerException")]
        public static string duplicateManufacturerException
        {
            get
            {
                // A static field read through the type needs no instance, so it works even before
                // any service object is wrapped.
                return (string)m_privateType.GetStaticField("duplicateManufacturerException");
            }
        }

        /// <summary>
        /// The message specifying the Discount is in use
        /// </summary>
        [ShadowingAttribute("DiscountInUse")]
        public static string DiscountInUse
        {
            get
            {
                // This reads the DiscountInUse field, which lets a test compare a service's
                // message with the value the service holds, without copying the text into the
                // test.
                return (string)m_privateType.GetStaticField("DiscountInUse");
            }
        }
    }
}
