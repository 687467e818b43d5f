/*
 * Gives test code access to the members of the RecurringOrderService type through
 * IRecurringOrderService by reflection. A static constructor resolves that type once from the
 * EntityServices assembly and stores it in m_privateType, which all instances share. An instance
 * comes from the constructor or from AttachShadow and carries the wrapped object in the inherited
 * m_privateObject. Each method builds a one-element type array and a one-element argument array
 * and calls Invoke with the member name. It then casts the result, or discards it for the one void
 * member.
 */
namespace Telravex.Acs.Services {
    using System;
    using Telravex.Acs.Services.Messages.RecurringOrders;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [ShadowingAttribute("Telravex.Acs.Services.RecurringOrderService")]
    public class RecurringOrderService_Accessor : BaseShadow, IRecurringOrderService {
        protected static PrivateType m_privateType;

        static RecurringOrderService_Accessor() {
            // Same assembly as the other accessors, different type name. If the type cannot be
            // resolved, this class fails on first use with TypeInitializationException.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.RecurringOrderService");
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public RecurringOrderService_Accessor(PrivateObject privateObject) :
            base(privateObject) {
        }

        static public RecurringOrderService_Accessor AttachShadow(object target) {
            // All state that the methods below read or change lives in target. The accessor adds
            // only the wrapper around it.
            return new RecurringOrderService_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("ProcessRecurringOrders@1")]
        public void ProcessRecurringOrders(ProcessRecurringOrdersRequest request) {
            // Invoke looks the member up by name and by this one parameter type. A request of a
            // derived type still reports the declared type here, because the entry comes from
            // typeof rather than from the argument.
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(ProcessRecurringOrdersRequest);
            parameters[0] = request;

            // This is the only member here with no result. Whatever Invoke returns is dropped, so
            // a caller sees only the effect on the target or a thrown exception.
            this.m_privateObject.Invoke("ProcessRecurringOrders", argumentTypes, parameters);
        }

        [ShadowingAttribute("GetRecurringOrdersByCustomer@1")]
        public GetRecurringOrdersByCustomerResponse GetRecurringOrdersByCustomer(GetRecurringOrdersByCustomerRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetRecurringOrdersByCustomerRequest);
            parameters[0] = request;

            // If the shadowed member returns null, the caller gets null. If it returns an
            // unrelated type, the cast throws InvalidCastException.
            return ((GetRecurringOrdersByCustomerResponse)(this.m_privateObject.Invoke("GetRecurringOrdersByCustomer", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetRecurringOrdersByParent@1")]
        public GetRecurringOrdersByParentResponse GetRecurringOrdersByParent(GetRecurringOrdersByParentRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetRecurringOrdersByParentRequest);
            parameters[0] = request;

            return ((GetRecurringOrdersByParentResponse)(this.m_privateObject.Invoke("GetRecurringOrdersByParent", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetRecurringItemsByCustomer@1")]
        public GetRecurringItemsByCustomerResponse GetRecurringItemsByCustomer(GetRecurringItemsByCustomerRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetRecurringItemsByCustomerRequest);
            parameters[0] = request;

            return ((GetRecurringItemsByCustomerResponse)(this.m_privateObject.Invoke("GetRecurringItemsByCustomer", argumentTypes, parameters)));
        }

        /// <summary>
        /// The request and response types are the same as in GetRecurringItemsByCustomer, so the
        /// argument types cannot tell the two apart. Only the name string passed to Invoke decides
        /// which member runs.
        /// </summary>
        [ShadowingAttribute("GetRecurringItemsByCustomerAdmin@1")]
        public GetRecurringItemsByCustomerResponse GetRecurringItemsByCustomerAdmin(GetRecurringItemsByCustomerRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetRecurringItemsByCustomerRequest);
            parameters[0] = request;

            return ((GetRecurringItemsByCustomerResponse)(this.m_privateObject.Invoke("GetRecurringItemsByCustomerAdmin", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetRecurringItemById@1")]
        public GetRecurringItemByIdResponse GetRecurringItemById(GetRecurringItemByIdRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetRecurringItemByIdRequest);
            parameters[0] = request;

            return ((GetRecurringItemByIdResponse)(this.m_privateObject.Invoke("GetRecurringItemById", argumentTypes, parameters)));
        }

        [ShadowingAttribute("UpdateRecurringItem@1")]
        public UpdateRecurringItemResponse UpdateRecurringItem(UpdateRecurringItemRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(UpdateRecurringItemRequest);
            parameters[0] = request;

            return ((UpdateRecurringItemResponse)(this.m_privateObject.Invoke("UpdateRecurringItem", argumentTypes, parameters)));
        }

        /// <summary>
        /// The request is passed as the same reference the caller holds. Any change the shadowed
        /// member makes to its fields is visible to the caller afterwards.
        /// </summary>
        [ShadowingAttribute("CancelRecurringEvent@1")]
        public CancelRecurringEventResponse CancelRecurringEvent(CancelRecurringEventRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(CancelRecurringEventRequest);
            parameters[0] = request;

            return ((CancelRecurringEventResponse)(this.m_privateObject.Invoke("CancelRecurringEvent", argumentTypes, parameters)));
        }

        /// <summary>
        /// The update and read members for payment profiles each use their own request and response
        /// types. A mismatch between the typeof entry and the member's declared parameter makes the
        /// lookup fail.
        /// </summary>
        [ShadowingAttribute("UpdatePaymentProfile@1")]
        public UpdatePaymentProfileResponse UpdatePaymentProfile(UpdatePaymentProfileRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(UpdatePaymentProfileRequest);
            parameters[0] = request;

            return ((UpdatePaymentProfileResponse)(this.m_privateObject.Invoke("UpdatePaymentProfile", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetPaymentProfile@1")]
        public GetPaymentProfileResponse GetPaymentProfile(GetPaymentProfileRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetPaymentProfileRequest);
            parameters[0] = request;

            return ((GetPaymentProfileResponse)(this.m_privateObject.Invoke("GetPaymentProfile", argumentTypes, parameters)));
        }

        [ShadowingAttribute("UpdateRecurringItemShippingContact@1")]
        public UpdateRecurringItemShippingContactResponse UpdateRecurringItemShippingContact(UpdateRecurringItemShippingContactRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(UpdateRecurringItemShippingContactRequest);
            parameters[0] = request;

            // The name string must match the shadowed member's name exactly, since Invoke finds
            // the member by that text, not by this method's name.
            return ((UpdateRecurringItemShippingContactResponse)(this.m_privateObject.Invoke("UpdateRecurringItemShippingContact", argumentTypes, parameters)));
        }
    }
}
