/*
 * Lets tests call the fault assembler's static factory methods, which build typed WCF
 * FaultException objects from each service area's fault detail, by reflection on the real type. A
 * static PrivateType resolves the target type once by assembly-qualified name. Every forwarding
 * method builds parallel parameter-type and argument arrays, calls InvokeStatic on that
 * PrivateType, and casts the result to the matching FaultException<T> or string. None of these
 * methods touches an instance, so AttachShadow and the constructor are not needed for them. Two
 * overloads of the promotions method share one name and are told apart only by the parameter-type
 * array.
 */
namespace Telravex.Acs.Services.Faults
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.ServiceModel;
    using Telravex.Acs.Services.Messages;
    using Telravex.Exceptions;
    using Telravex.Acs.Services.Messages.Carriers;
    using Telravex.Acs.Services.Messages.Customers;
    using Telravex.Acs.Services.Messages.Contacts;
    using Telravex.Acs.Services.Messages.Affiliates;
    using Telravex.Acs.Services.Messages.Payments;
    using Telravex.Acs.Services.Messages.Orders;
    using Telravex.Acs.Services.Messages.Products;
    using Telravex.Acs.Services.Messages.ProductPrices;
    using Telravex.Acs.Services.Messages.RecurringProfiles;
    using Telravex.Acs.Services.Messages.AffiliatePrices;
    using Telravex.Acs.Services.Messages.ProductVariations;
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;
    using Telravex.Acs.Services.Messages.ShippingMethods;
    using Telravex.Acs.Services.Messages.ShoppingCarts;
    using Telravex.Acs.Services.Messages.Shops;
    using Telravex.Acs.Services.Messages.GiftRegistries;
    using Telravex.Acs.Services.Messages.ProductTyping;
    using Telravex.Acs.Services.Messages.Promotions;
    using Telravex.Acs.Services.Messages.Users;


    /// <summary>
    /// Unlike the customer accessor, this class implements no interface; tests call its static
    /// members directly.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.Faults.FaultsAssembler")]
    public class FaultsAssembler_Accessor : BaseShadow
    {

        #region Static Fields

        /// <summary>
        /// Shared by all callers and the only route every static method below takes to the target
        /// type.
        /// </summary>
        protected static PrivateType m_privateType;

        #endregion

        #region Constructors

        static FaultsAssembler_Accessor()
        {
            // Resolved by assembly-qualified name, so renaming the assembly or moving the target
            // type's namespace breaks initialization of this class on first use.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.Faults.FaultsAssembler");
        }

        /// <summary>
        /// Only needed for instance members; every method shown here is static and goes through
        /// m_privateType instead.
        /// </summary>
        public FaultsAssembler_Accessor(PrivateObject priv) : 
                base(priv)
        {
        }

        #endregion

        #region Properties

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Wraps an instance so its member lookup uses the shadowed type, matching the pattern used
        /// by the other accessors.
        /// </summary>
        public static FaultsAssembler_Accessor AttachShadow(object instance)
        {
            return new FaultsAssembler_Accessor(new PrivateObject(instance, m_privateType));
        }

        /// <summary>
        /// The zero-length arrays select the parameterless overload; InvokeStatic needs both arrays
        /// even when the target method has no parameters.
        /// </summary>
        [ShadowingAttribute("MakeUnexpectedFaultException@0")]
        public static FaultException<UnexpectedFault> MakeUnexpectedFaultException()
        {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            // The cast expects exactly FaultException<UnexpectedFault>; a different generic
            // argument throws InvalidCastException here.
            return ((FaultException<UnexpectedFault>)(m_privateType.InvokeStatic("MakeUnexpectedFaultException", argumentTypes, arguments)));
        }

        [ShadowingAttribute("MakeValidationFaultException@1")]
        public static FaultException<ValidationFault> MakeValidationFaultException(ValidationException ex)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            // The declared type is used instead of ex.GetType(), so a null argument or a subclass
            // instance still matches the ValidationException parameter.
            argumentTypes[0] = typeof(ValidationException);
            arguments[0] = ex;
            return ((FaultException<ValidationFault>)(m_privateType.InvokeStatic("MakeValidationFaultException", argumentTypes, arguments)));
        }

        [ShadowingAttribute("MakeCarriersFaultException@1")]
        public static FaultException<CarrierFault> MakeCarriersFaultException(CarrierFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            // The nested type is named through its declaring fault class; the array entry must
            // match the target parameter exactly.
            argumentTypes[0] = typeof(CarrierFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<CarrierFault>)(m_privateType.InvokeStatic("MakeCarriersFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Contacts and affiliates use a nested type named Detail, not FaultDetail; the type array
        /// has to reflect that or lookup finds no method.
        /// </summary>
        [ShadowingAttribute("MakeContactsFaultException@1")]
        public static FaultException<ContactsFault> MakeContactsFaultException(ContactsFault.Detail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ContactsFault.Detail);
            arguments[0] = detail;
            return ((FaultException<ContactsFault>)(m_privateType.InvokeStatic("MakeContactsFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Same one-argument static forwarding as the carriers method, typed to CustomersFault.
        /// </summary>
        [ShadowingAttribute("MakeCustomersFaultException@1")]
        public static FaultException<CustomersFault> MakeCustomersFaultException(CustomersFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(CustomersFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<CustomersFault>)(m_privateType.InvokeStatic("MakeCustomersFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// The detail type here is AffiliateFault.Detail, matching the target parameter declared
        /// with that nested name.
        /// </summary>
        [ShadowingAttribute("MakeAffiliatesFaultException@1")]
        public static FaultException<AffiliateFault> MakeAffiliatesFaultException(AffiliateFault.Detail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(AffiliateFault.Detail);
            arguments[0] = detail;
            return ((FaultException<AffiliateFault>)(m_privateType.InvokeStatic("MakeAffiliatesFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// The cast assumes the target returns FaultException&lt;PaymentsFault&gt;; null passes
        /// through unchanged.
        /// </summary>
        [ShadowingAttribute("MakePaymentsFaultException@1")]
        public static FaultException<PaymentsFault> MakePaymentsFaultException(PaymentsFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(PaymentsFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<PaymentsFault>)(m_privateType.InvokeStatic("MakePaymentsFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the orders detail to the target factory and casts its result.
        /// </summary>
        [ShadowingAttribute("MakeOrdersFaultException@1")]
        public static FaultException<OrdersFault> MakeOrdersFaultException(OrdersFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(OrdersFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<OrdersFault>)(m_privateType.InvokeStatic("MakeOrdersFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the products detail; the method-name string must match the target's name
        /// exactly.
        /// </summary>
        [ShadowingAttribute("MakeProductsFaultException@1")]
        public static FaultException<ProductsFault> MakeProductsFaultException(ProductsFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ProductsFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ProductsFault>)(m_privateType.InvokeStatic("MakeProductsFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the product prices detail with the same array pattern.
        /// </summary>
        [ShadowingAttribute("MakeProductPricesFaultException@1")]
        public static FaultException<ProductPricesFault> MakeProductPricesFaultException(ProductPricesFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ProductPricesFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ProductPricesFault>)(m_privateType.InvokeStatic("MakeProductPricesFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the recurring profiles detail to the same-named static target method.
        /// </summary>
        [ShadowingAttribute("MakeRecurringProfilesFaultException@1")]
        public static FaultException<RecurringProfilesFault> MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(RecurringProfilesFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<RecurringProfilesFault>)(m_privateType.InvokeStatic("MakeRecurringProfilesFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the affiliate prices detail and casts to
        /// FaultException&lt;AffiliatePricesFault&gt;.
        /// </summary>
        [ShadowingAttribute("MakeAffiliatePricesFaultException@1")]
        public static FaultException<AffiliatePricesFault> MakeAffiliatePricesFaultException(AffiliatePricesFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(AffiliatePricesFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<AffiliatePricesFault>)(m_privateType.InvokeStatic("MakeAffiliatePricesFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the product variations detail using the shared static invocation path.
        /// </summary>
        [ShadowingAttribute("MakeProductVariationsFaultException@1")]
        public static FaultException<ProductVariationsFault> MakeProductVariationsFaultException(ProductVariationsFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ProductVariationsFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ProductVariationsFault>)(m_privateType.InvokeStatic("MakeProductVariationsFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Has the same parameter and return types as MakeCarriersFaultException, but binds by a
        /// different name string, so each forwards to its own same-named target method.
        /// </summary>
        [ShadowingAttribute("MakeCarrierFaultException@1")]
        public static FaultException<CarrierFault> MakeCarrierFaultException(CarrierFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(CarrierFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<CarrierFault>)(m_privateType.InvokeStatic("MakeCarrierFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the shipping method price detail; the attribute and Invoke names are singular
        /// here, matching the target name.
        /// </summary>
        [ShadowingAttribute("MakeShippingMethodPriceFaultException@1")]
        public static FaultException<ShippingMethodPriceFault> MakeShippingMethodPriceFaultException(ShippingMethodPriceFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ShippingMethodPriceFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ShippingMethodPriceFault>)(m_privateType.InvokeStatic("MakeShippingMethodPriceFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the shipping method detail; argumentTypes and arguments stay index-aligned as
        /// in every method here.
        /// </summary>
        [ShadowingAttribute("MakeShippingMethodFaultException@1")]
        public static FaultException<ShippingMethodFault> MakeShippingMethodFaultException(ShippingMethodFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ShippingMethodFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ShippingMethodFault>)(m_privateType.InvokeStatic("MakeShippingMethodFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the shopping carts detail to the target factory.
        /// </summary>
        [ShadowingAttribute("MakeShoppingCartsFaultException@1")]
        public static FaultException<ShoppingCartsFault> MakeShoppingCartsFaultException(ShoppingCartsFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ShoppingCartsFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ShoppingCartsFault>)(m_privateType.InvokeStatic("MakeShoppingCartsFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the shops detail and casts to FaultException&lt;ShopsFault&gt;.
        /// </summary>
        [ShadowingAttribute("MakeShopsFaultException@1")]
        public static FaultException<ShopsFault> MakeShopsFaultException(ShopsFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ShopsFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ShopsFault>)(m_privateType.InvokeStatic("MakeShopsFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the gift registries detail using the shared static path.
        /// </summary>
        [ShadowingAttribute("MakeGiftRegistriesFaultException@1")]
        public static FaultException<GiftRegistriesFault> MakeGiftRegistriesFaultException(GiftRegistriesFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(GiftRegistriesFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<GiftRegistriesFault>)(m_privateType.InvokeStatic("MakeGiftRegistriesFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// The method name is plural while the fault type is singular ProductTypeFault; both must
        /// match the target as written.
        /// </summary>
        [ShadowingAttribute("MakeProductTypesFaultException@1")]
        public static FaultException<ProductTypeFault> MakeProductTypesFaultException(ProductTypeFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ProductTypeFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<ProductTypeFault>)(m_privateType.InvokeStatic("MakeProductTypesFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// First of two overloads with this name; the one-element type array selects the target
        /// overload that takes only the detail.
        /// </summary>
        [ShadowingAttribute("DtoFaultExceptionPromotionsFault@1")]
        public static FaultException<PromotionsFault> DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail faultDetail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(PromotionsFault.FaultDetail);
            arguments[0] = faultDetail;
            return ((FaultException<PromotionsFault>)(m_privateType.InvokeStatic("DtoFaultExceptionPromotionsFault", argumentTypes, arguments)));
        }

        [ShadowingAttribute("DtoFaultExceptionPromotionsFault@2")]
        public static FaultException<PromotionsFault> DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail faultDetail, string reason)
        {
            // Two-element arrays select the overload that also takes a string. The order detail
            // then reason must match the target's parameter order, or no method matches.
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(PromotionsFault.FaultDetail);
            argumentTypes[1] = typeof(string);
            arguments[0] = faultDetail;
            // A null reason is still passed. Because the type array declares string, the
            // two-parameter overload is still chosen.
            arguments[1] = reason;
            return ((FaultException<PromotionsFault>)(m_privateType.InvokeStatic("DtoFaultExceptionPromotionsFault", argumentTypes, arguments)));
        }

        /// <summary>
        /// Forwards the users detail with the same single-argument static pattern.
        /// </summary>
        [ShadowingAttribute("MakeUsersFaultException@1")]
        public static FaultException<UsersFault> MakeUsersFaultException(UsersFault.FaultDetail detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(UsersFault.FaultDetail);
            arguments[0] = detail;
            return ((FaultException<UsersFault>)(m_privateType.InvokeStatic("MakeUsersFaultException", argumentTypes, arguments)));
        }

        /// <summary>
        /// The only member here that returns a plain string rather than a FaultException.
        /// </summary>
        [ShadowingAttribute("GetDefaultFaultDetailReason@1")]
        public static string GetDefaultFaultDetailReason(string detail)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(string);
            arguments[0] = detail;
            // A null return is passed through by the cast; any non-string result throws
            // InvalidCastException.
            return ((string)(m_privateType.InvokeStatic("GetDefaultFaultDetailReason", argumentTypes, arguments)));
        }

        #endregion
    }
}
