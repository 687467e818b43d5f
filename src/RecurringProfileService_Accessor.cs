/*
 * Exposes the recurring profile service in the EntityServices assembly to tests through a typed
 * wrapper that reaches it by reflection. The static constructor resolves the target type once and
 * keeps it in m_privateType. AttachShadow pairs that type with an existing service object in a
 * PrivateObject, which BaseShadow keeps for the instance methods. Every operation follows one
 * pattern: it declares a single parameter type, passes the request as the only argument, invokes
 * the member by its string name, and casts the result to the response type. Implementing
 * IRecurringProfileService lets tests substitute this wrapper for the interface.
 */
using System;
using System.Workflow.Activities;
using Telravex.Exceptions;
using Telravex.Acs.Dal;
using Telravex.Acs.Services.Messages.RecurringProfiles;

namespace Telravex.Acs.Services
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.RecurringProfileService")]
    public class RecurringProfileService_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IRecurringProfileService
    {
        /// <summary>
        /// Resolved once per AppDomain by the static constructor and reused by AttachShadow and
        /// ShadowedType; all instances share it.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static RecurringProfileService_Accessor()
        {
            // Resolution depends on the assembly identity string matching a loadable assembly. If
            // it does not, the static constructor throws, and the whole accessor class becomes
            // unusable for the rest of the run.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.RecurringProfileService");
        }
        /// <summary>
        /// Accepts a ready-made PrivateObject, so a caller can build one with a different target or
        /// type. AttachShadow is the shortcut that uses m_privateType.
        /// </summary>
        public RecurringProfileService_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject)
            : base(privateObject)
        {
        }
        /// <summary>
        /// Gives tests the same PrivateType for calling static members of the service without
        /// creating a second lookup.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// The target instance is not copied by this method; calls made through the returned
        /// accessor act on the object passed in, so a test can inspect that object's state
        /// afterward.
        /// </summary>
        public static RecurringProfileService_Accessor AttachShadow(object target)
        {
            return new RecurringProfileService_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateRecurringProfile@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.CreateRecurringProfileResponse CreateRecurringProfile(Telravex.Acs.Services.Messages.RecurringProfiles.CreateRecurringProfileRequest request)
        {
            // The parameter type is given explicitly so the overload is still found when request
            // is null.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.CreateRecurringProfileRequest);
            args[0] = request;
            // Invoke locates the member by this exact name plus the declared parameter types. A
            // mismatch with the service's method name surfaces only when the test runs.
            return (Telravex.Acs.Services.Messages.RecurringProfiles.CreateRecurringProfileResponse)(m_privateObject.Invoke("CreateRecurringProfile", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateRecurringProfile@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.UpdateRecurringProfileResponse UpdateRecurringProfile(Telravex.Acs.Services.Messages.RecurringProfiles.UpdateRecurringProfileRequest request)
        {
            // Same forwarding as CreateRecurringProfile, keyed on the update request type.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.UpdateRecurringProfileRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.UpdateRecurringProfileResponse)(m_privateObject.Invoke("UpdateRecurringProfile", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRecurringProfile@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileResponse GetRecurringProfile(Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileRequest request)
        {
            // Lookup by identifier is delegated entirely to the target; this wrapper adds no
            // checks of its own.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileResponse)(m_privateObject.Invoke("GetRecurringProfile", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRecurringProfileByName@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileByNameResponse GetRecurringProfileByName(Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileByNameRequest request)
        {
            // Forwards the by-name request; how names are compared is decided by the target
            // method.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileByNameRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfileByNameResponse)(m_privateObject.Invoke("GetRecurringProfileByName", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRecurringProfiles@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesResponse GetRecurringProfiles(Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesRequest request)
        {
            // The invoked member name is GetRecurringProfiles while the request and response types
            // are the GetAll pair. Both the string and the type array must match the service's
            // declaration for the call to bind.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesResponse)(m_privateObject.Invoke("GetRecurringProfiles", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteRecurringProfile@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.DeleteRecurringProfileResponse DeleteRecurringProfile(Telravex.Acs.Services.Messages.RecurringProfiles.DeleteRecurringProfileRequest request)
        {
            // Forwards the delete request to the wrapped instance unchanged.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.DeleteRecurringProfileRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.DeleteRecurringProfileResponse)(m_privateObject.Invoke("DeleteRecurringProfile", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllDurationModifiers@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.GetAllDurationModifiersResponse GetAllDurationModifiers(Telravex.Acs.Services.Messages.RecurringProfiles.GetAllDurationModifiersRequest request)
        {
            // Same single-argument pattern, even though the request may carry no filtering data;
            // the call still needs the one declared parameter type to bind.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.GetAllDurationModifiersRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.GetAllDurationModifiersResponse)(m_privateObject.Invoke("GetAllDurationModifiers", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddProductToRecurringProfiles@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.AddProductToRecurringProfilesResponse AddProductToRecurringProfiles(Telravex.Acs.Services.Messages.RecurringProfiles.AddProductToRecurringProfilesRequest request)
        {
            // Forwards the association request; whether a product already linked to a profile is
            // skipped or duplicated is decided by the target.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.AddProductToRecurringProfilesRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.AddProductToRecurringProfilesResponse)(m_privateObject.Invoke("AddProductToRecurringProfiles", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRecurringProfilesByProductId@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfilesByProductIdResponse GetRecurringProfilesByProductId(Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfilesByProductIdRequest request)
        {
            // Forwards the product-keyed lookup, which is keyed on the
            // GetRecurringProfilesByProductIdRequest type.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfilesByProductIdRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.GetRecurringProfilesByProductIdResponse)(m_privateObject.Invoke("GetRecurringProfilesByProductId", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RemoveProductFromAllProfiles@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.RemoveProductFromAllProfilesResponse RemoveProductFromAllProfiles(Telravex.Acs.Services.Messages.RecurringProfiles.RemoveProductFromAllProfilesRequest request)
        {
            // Forwards the request to remove the product across profiles; any transaction or
            // partial-failure handling lives in the target method.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.RemoveProductFromAllProfilesRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.RemoveProductFromAllProfilesResponse)(m_privateObject.Invoke("RemoveProductFromAllProfiles", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAllRecurringProfilesByProductAssociation@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesByProductAssociationResponse GetAllRecurringProfilesByProductAssociation(Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesByProductAssociationRequest request)
        {
            // Same forwarding pattern, keyed on the product-association request type.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesByProductAssociationRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.GetAllRecurringProfilesByProductAssociationResponse)(m_privateObject.Invoke("GetAllRecurringProfilesByProductAssociation", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetActiveRecurringProfilesByProductId@1")]
        public Telravex.Acs.Services.Messages.RecurringProfiles.GetActiveRecurringProfilesByProductIdResponse GetActiveRecurringProfilesByProductId(Telravex.Acs.Services.Messages.RecurringProfiles.GetActiveRecurringProfilesByProductIdRequest request)
        {
            // Forwards the active-only lookup; what counts as active is decided by the target, not
            // here.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.RecurringProfiles.GetActiveRecurringProfilesByProductIdRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.RecurringProfiles.GetActiveRecurringProfilesByProductIdResponse)(m_privateObject.Invoke("GetActiveRecurringProfilesByProductId", types, args));
        }
    }
}
