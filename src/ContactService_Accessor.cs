/*
 * Lets unit tests call members of the ContactService type through reflection while presenting them
 * as IContactService. The static constructor resolves the target type once into a shared
 * PrivateType. AttachShadow wraps a given instance in a PrivateObject bound to that type and hands
 * it to the base class. Each interface method then puts its one request into a parameter-type
 * array and an argument array, invokes the member of the same name on the wrapped object, and
 * casts the result to its response type. A test must get an accessor from AttachShadow or the
 * constructor before calling any contact method.
 */
#region Usings

using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Telravex.Acs.Services.Messages.Contacts;

#endregion

namespace Telravex.Acs.Services
{
    /// <summary>
    /// Contact Service accessor for unit tests
    /// </summary>
    [Shadowing("Telravex.Acs.Services.ContactService")]
    public class ContactService_Accessor : BaseShadow, IContactService
    {
        #region Constructor

        /// <summary>
        /// Shared by every accessor instance and set by the static constructor before any static
        /// member is first used, so ShadowedType and AttachShadow always see the resolved type.
        /// </summary>
        protected static PrivateType m_privateType;

        static ContactService_Accessor()
        {
            // The type is found by assembly display name and full type name, not by a typeof
            // reference; if either cannot be resolved, the exception surfaces as a
            // TypeInitializationException on first use of this class.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ContactService");
        }

        /// <summary>
        /// The given PrivateObject is passed to the base class and is the target of every Invoke
        /// call below; the caller must ensure it wraps an instance of the shadowed type.
        /// </summary>
        public ContactService_Accessor(PrivateObject privateObject) : base(privateObject)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static ContactService_Accessor AttachShadow(object target)
        {
            // The target object is bound to the shared PrivateType, so members are looked up on
            // that type.
            return new ContactService_Accessor(new PrivateObject(target, m_privateType));
        }

        #endregion

        #region Set Default Contact Type
        [Shadowing("SetDefaultContactType@1")]
        public DefaultContactResponse SetDefaultContactType(DefaultContactRequest request)
        {
            // Giving the parameter type explicitly lets Invoke pick the overload that takes
            // exactly this request type, even when request is null.
            Type[] parameterTypes = { typeof(DefaultContactRequest) };
            object[] arguments = { request };
            // A null result passes through the cast as null; a result of any other type throws
            // InvalidCastException.
            return (DefaultContactResponse)m_privateObject.Invoke("SetDefaultContactType", parameterTypes, arguments);
        }
        #endregion

        #region Create Contact
        [Shadowing("CreateContact@1")]
        public CreateContactResponse CreateContact(CreateContactRequest request)
        {
            // Same single-argument pattern as above: exact parameter type, then the reflected call
            // and a cast to the response type.
            Type[] parameterTypes = { typeof(CreateContactRequest) };
            object[] arguments = { request };
            return (CreateContactResponse)m_privateObject.Invoke("CreateContact", parameterTypes, arguments);
        }
        #endregion

        #region Create Subscription
        [Shadowing("CreateContactSubscription@1")]
        public CreateContactSubscriptionResponse CreateContactSubscription(CreateContactSubscriptionRequest request)
        {
            Type[] parameterTypes = { typeof(CreateContactSubscriptionRequest) };
            object[] arguments = { request };
            return (CreateContactSubscriptionResponse)m_privateObject.Invoke("CreateContactSubscription", parameterTypes, arguments);
        }
        #endregion

        #region Update Contact
        [Shadowing("UpdateContact@1")]
        public UpdateContactResponse UpdateContact(UpdateContactRequest request)
        {
            Type[] parameterTypes = { typeof(UpdateContactRequest) };
            object[] arguments = { request };
            return (UpdateContactResponse)m_privateObject.Invoke("UpdateContact", parameterTypes, arguments);
        }
        #endregion

        #region Delete Contact
        [Shadowing("DeleteContact@1")]
        public DeleteContactResponse DeleteContact(DeleteContactRequest request)
        {
            Type[] parameterTypes = { typeof(DeleteContactRequest) };
            object[] arguments = { request };
            return (DeleteContactResponse)m_privateObject.Invoke("DeleteContact", parameterTypes, arguments);
        }
        #endregion

        #region Get Contact
        [Shadowing("GetContact@1")]
        public GetContactResponse GetContact(GetContactRequest request)
        {
            Type[] parameterTypes = { typeof(GetContactRequest) };
            object[] arguments = { request };
            return (GetContactResponse)m_privateObject.Invoke("GetContact", parameterTypes, arguments);
        }
        #endregion

        #region Get Customer Default Contact
        [Shadowing("GetCustomerDefaultContact@1")]
        public GetCustomerDefaultContactResponse GetCustomerDefaultContact(GetCustomerDefaultContactRequest request)
        {
            Type[] parameterTypes = { typeof(GetCustomerDefaultContactRequest) };
            object[] arguments = { request };
            return (GetCustomerDefaultContactResponse)m_privateObject.Invoke("GetCustomerDefaultContact", parameterTypes, arguments);
        }
        #endregion

        #region Get Customer Contacts
        #region GetAllCustomerContacts
        [Shadowing("GetAllCustomerContacts@1")]
        public GetCustomerContactsResponse GetAllCustomerContacts(GetCustomerContactsRequest request)
        {
            Type[] parameterTypes = { typeof(GetCustomerContactsRequest) };
            object[] arguments = { request };
            // Uses the same request and response types as GetCustomerContacts below; only the
            // member name string passed to Invoke decides which method runs.
            return (GetCustomerContactsResponse)m_privateObject.Invoke("GetAllCustomerContacts", parameterTypes, arguments);
        }
        #endregion

        #region GetCustomerContacts
        [Shadowing("GetCustomerContacts@1")]
        public GetCustomerContactsResponse GetCustomerContacts(GetCustomerContactsRequest request)
        {
            Type[] parameterTypes = { typeof(GetCustomerContactsRequest) };
            object[] arguments = { request };
            // Calls GetCustomerContacts rather than GetAllCustomerContacts, though the argument
            // and return types are identical.
            return (GetCustomerContactsResponse)m_privateObject.Invoke("GetCustomerContacts", parameterTypes, arguments);
        }
        #endregion
        #endregion

        #region Delete Contact Subscription
        [Shadowing("DeleteContactSubscription@1")]
        public DeleteContactSubscriptionResponse DeleteContactSubscription(DeleteContactSubscriptionRequest request)
        {
            Type[] parameterTypes = { typeof(DeleteContactSubscriptionRequest) };
            object[] arguments = { request };
            // Same pattern: the request is the only argument, and the result is cast to
            // DeleteContactSubscriptionResponse.
            return (DeleteContactSubscriptionResponse)m_privateObject.Invoke("DeleteContactSubscription", parameterTypes, arguments);
        }
        #endregion
    }
}
