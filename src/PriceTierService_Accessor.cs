/*
 * Gives tests typed access to the price tier service in the EntityServices assembly by forwarding
 * every call through MSTest reflection helpers. The static constructor resolves the target type
 * once into m_privateType. AttachShadow, or the constructor, wraps a service instance in a
 * PrivateObject that BaseShadow holds. Each operation then packs its single request into parallel
 * type and argument arrays, calls Invoke by member name, and casts the returned object to the
 * matching response type. Because the class implements IPriceTierService, a test can pass it
 * wherever that interface is expected.
 */
using System;
using System.Workflow.Activities;
using Telravex.Exceptions;
using Telravex.Acs.Dal;
using Telravex.Acs.Services.Messages.PriceTier;

namespace Telravex.Acs.Services
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.PriceTierService")]
    public class PriceTierService_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IPriceTierService
    {
        /// <summary>
        /// Shared by every instance and by AttachShadow, so it must be set before either is used;
        /// the static constructor guarantees that.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static PriceTierService_Accessor()
        {
            // The type is found from an assembly display name plus a full type name. If that
            // assembly identity cannot be resolved, the static constructor throws, and any later
            // use of this class fails with a TypeInitializationException.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.PriceTierService");
        }
        public PriceTierService_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject)
            : base(privateObject)
        {
        }
        /// <summary>
        /// Exposes the resolved type so tests can reach static members of the service through the
        /// same PrivateType.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// Wraps an existing service object rather than creating one, so the caller controls how
        /// the target is built. Pairing it with m_privateType makes reflection look up members on
        /// the service type even when target is declared as object.
        /// </summary>
        public static PriceTierService_Accessor AttachShadow(object target)
        {
            return new PriceTierService_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreatePriceTier@1")]
        public Telravex.Acs.Services.Messages.PriceTier.CreatePriceTierResponse CreatePriceTier(Telravex.Acs.Services.Messages.PriceTier.CreatePriceTierRequest request)
        {
            // The explicit parameter type array lets reflection choose the exact overload even
            // when request is null, since a null argument carries no runtime type to match on.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.PriceTier.CreatePriceTierRequest);
            args[0] = request;
            // The string must match the target method's name exactly; renaming the service method
            // without changing this string breaks the call at run time, not at compile time.
            return (Telravex.Acs.Services.Messages.PriceTier.CreatePriceTierResponse)(m_privateObject.Invoke("CreatePriceTier", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdatePriceTier@1")]
        public Telravex.Acs.Services.Messages.PriceTier.UpdatePriceTierResponse UpdatePriceTier(Telravex.Acs.Services.Messages.PriceTier.UpdatePriceTierRequest request)
        {
            // Same forwarding pattern as CreatePriceTier: one declared parameter type, one
            // argument, invoke by name, cast the result.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.PriceTier.UpdatePriceTierRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.PriceTier.UpdatePriceTierResponse)(m_privateObject.Invoke("UpdatePriceTier", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPriceTier@1")]
        public Telravex.Acs.Services.Messages.PriceTier.GetPriceTierResponse GetPriceTier(Telravex.Acs.Services.Messages.PriceTier.GetPriceTierRequest request)
        {
            // Same single-request forwarding; the type array pins the lookup to the
            // GetPriceTierRequest overload.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.PriceTier.GetPriceTierRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.PriceTier.GetPriceTierResponse)(m_privateObject.Invoke("GetPriceTier", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllPriceTiers@1")]
        public Telravex.Acs.Services.Messages.PriceTier.GetAllPriceTiersResponse GetAllPriceTiers(Telravex.Acs.Services.Messages.PriceTier.GetAllPriceTiersRequest request)
        {
            // Forwards the list request unchanged; any paging or filtering is decided by the
            // target method, not here.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.PriceTier.GetAllPriceTiersRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.PriceTier.GetAllPriceTiersResponse)(m_privateObject.Invoke("GetAllPriceTiers", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeletePriceTier@1")]
        public Telravex.Acs.Services.Messages.PriceTier.DeletePriceTierResponse DeletePriceTier(Telravex.Acs.Services.Messages.PriceTier.DeletePriceTierRequest request)
        {
            // Forwards the delete request to the wrapped instance, so the deletion happens on
            // whatever store that instance uses.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.PriceTier.DeletePriceTierRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.PriceTier.DeletePriceTierResponse)(m_privateObject.Invoke("DeletePriceTier", types, args));
        }
    }
}
