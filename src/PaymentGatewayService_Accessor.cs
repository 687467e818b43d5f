/*
 * Lets tests call methods of the PaymentGatewayService type through reflection, by wrapping a real
 * instance in a PrivateObject bound to the type in m_privateType. AttachShadow creates the
 * wrapper. Each accessor method then forwards its one request by name, together with the request's
 * Type, and casts the returned object to the response type. The accessor keeps no state between
 * calls.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Telravex.Acs.Services;
    using Telravex.Acs.Services.Messages.PaymentGateways;


    /// <summary>
    ///Telravex.Acs.Services.PaymentGatewayService 的存取子類別
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.PaymentGatewayService")]
    public class PaymentGatewayService_Accessor : BaseShadow, IPaymentGatewayService
    {

        #region 建構函式
        /// <summary>
        ///初始化 PaymentGatewayService_Accessor 類別的新執行個體
        ///</summary>
        public PaymentGatewayService_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        #endregion
        /// <summary>
        ///取得要存取的隱藏類型。
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Every call returns the one static PrivateType, so all accessors of this class
            // resolve members against the same type.
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        ///為指定的執行個體建立 PaymentGatewayService_Accessor。
        ///</summary>
        public static PaymentGatewayService_Accessor AttachShadow(object target)
        {
            // Binding the wrapper to m_privateType means later Invoke calls look members up on
            // that type, so target is expected to be an instance of it.
            return new PaymentGatewayService_Accessor(new PrivateObject(target, m_privateType));
        }


        #region CreatePaymentGateway 的存取子方法

        /// <summary>
        ///CreatePaymentGateway 的存取子方法
        ///</summary>
        [ShadowingAttribute("CreatePaymentGateway@1")]
        public CreatePaymentGatewayResponse CreatePaymentGateway(CreatePaymentGatewayRequest request)
        {
            // A one-element argument array, because Invoke takes its arguments as object[]; a null
            // request stays a null argument.
            object[] args = new object[] {
                        request};
            // The declared type selects the exact overload and lets the lookup work even when
            // request is null.
            Type[] types = new Type[] {
                        typeof(CreatePaymentGatewayRequest)};
            // A renamed or missing target method fails here at run time, not at compile time. A
            // returned object of another type makes the cast throw, and a null return yields null.
            return ((CreatePaymentGatewayResponse)(m_privateObject.Invoke("CreatePaymentGateway", types, args)));
        }
        #endregion

        #region UpdatePaymentGateway 的存取子方法

        /// <summary>
        ///UpdatePaymentGateway 的存取子方法
        ///</summary>
        [ShadowingAttribute("UpdatePaymentGateway@1")]
        public UpdatePaymentGatewayResponse UpdatePaymentGateway(UpdatePaymentGatewayRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(UpdatePaymentGatewayRequest)};
            // Forwarded the same way, and the update runs on the wrapped real instance.
            return ((UpdatePaymentGatewayResponse)(m_privateObject.Invoke("UpdatePaymentGateway", types, args)));
        }
        #endregion
        #region DeletePaymentGateway 的存取子方法

        /// <summary>
        ///DeletePaymentGateway 的存取子方法
        ///</summary>
        [ShadowingAttribute("DeletePaymentGateway@1")]
        public DeletePaymentGatewayResponse DeletePaymentGateway(DeletePaymentGatewayRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(DeletePaymentGatewayRequest)};
            // Deletion happens on the wrapped instance, with no isolation added by the accessor.
            return ((DeletePaymentGatewayResponse)(m_privateObject.Invoke("DeletePaymentGateway", types, args)));
        }
        #endregion
        #region GetPaymentGateway 的存取子方法

        /// <summary>
        ///GetPaymentGateway 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetPaymentGateway@1")]
        public GetPaymentGatewayResponse GetPaymentGateway(GetPaymentGatewayRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetPaymentGatewayRequest)};
            // GetPaymentGateway and GetPaymentGatewayByName are told apart by both their name
            // strings and their request types.
            return ((GetPaymentGatewayResponse)(m_privateObject.Invoke("GetPaymentGateway", types, args)));
        }
        #endregion
        #region GetPaymentGatewayByName 的存取子方法

        /// <summary>
        ///GetPaymentGatewayByName 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetPaymentGatewayByName@1")]
        public GetPaymentGatewayByNameResponse GetPaymentGatewayByName(GetPaymentGatewayByNameRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetPaymentGatewayByNameRequest)};
            // The lookup by name uses the same reflected call and cast as the other accessors.
            return ((GetPaymentGatewayByNameResponse)(m_privateObject.Invoke("GetPaymentGatewayByName", types, args)));
        }
        #endregion

        /// <summary>
        /// Resolved from the assembly and type names when the class is first initialised. A load
        /// failure surfaces as a TypeInitializationException the first time this field is needed.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.PaymentGatewayService");
    }
}
