/*
 * Provides test code with typed access to non-public members of OrderProcessingService and
 * ProductPriceService, using the MSTest PrivateType and PrivateObject reflection helpers. Each
 * accessor class resolves its target type once in a static constructor and keeps it in a static
 * field. AttachShadow wraps a live instance in a PrivateObject bound to that type and passes it to
 * the constructor, which hands it to BaseShadow. From then on, every member forwards by name to
 * the inherited m_privateObject. Methods and property accessors go through Invoke with an explicit
 * parameter-type array, while workflow activities and state fields are read and written directly
 * with GetField and SetField.
 */
namespace Telravex.Acs.Services
{
    using System;
    using DAL = Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.OrderProcessing;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    ///This class contains the private accessors for the OrderProcessingService class.
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.OrderProcessingService")]
    public class OrderProcessingService_Accessor : BaseShadow
    {
        #region private data members

        /// <summary>
        /// Shared by every OrderProcessingService_Accessor instance and by ShadowedType; it is
        /// assigned once, in the static constructor, before any static or instance member of this
        /// class can run.
        /// </summary>
        protected static PrivateType m_privateType;

        #endregion
        /// <summary>
        /// Initializes static members of the OrderProcessingService_Accessor class
        ///</summary>
        static OrderProcessingService_Accessor()
        {
            // The type is found by assembly display name and namespace-qualified type name given
            // as strings, so both must match the target exactly. Because this runs in a static
            // constructor, a failure here surfaces as a TypeInitializationException on the first
            // use of the class, not at this line.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.OrderProcessingService");
        }

        /// <summary>
        /// Initializes a new instance of the OrderProcessingService_Accessor class using a PrivateObject shadowing the specified instance.
        ///</summary>

        public OrderProcessingService_Accessor(PrivateObject shadowTarget)
            :
                base(shadowTarget)
        {
        }

        /// <summary>
        ///Gets the type of the shadowed class.
        ///</summary>

        public static PrivateType ShadowedType
        {
            // Returns the shared instance, not a copy, so a caller that needs the type rather than
            // an attached instance sees the same object that AttachShadow uses.
            get
            {                 return m_privateType;
            }
        }

        /// <summary>
        ///Gets an accessor that shadows an instance of the OrderProcessingService class.
        ///</summary>
        /// <returns>The created shadow accessor.</returns>

        public static OrderProcessingService_Accessor AttachShadow(object instance)
        {
            // Binds the instance to m_privateType so that name lookups are made against the
            // shadowed type; the resulting PrivateObject becomes m_privateObject for every
            // forwarding member below.
            return new OrderProcessingService_Accessor(new PrivateObject(instance, m_privateType));
        }

        /// <summary>
        ///A test for InitializeComponent
        ///</summary>

        [ShadowingAttribute("InitializeComponent@0")]
        public void InitializeComponent()
        {
            Type[] types = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("InitializeComponent", types, paramValues);
        }

        /// <summary>
        ///A test for WhilePaymentsRemain_CodeCondition
        ///</summary>

        [ShadowingAttribute("WhilePaymentsRemain_CodeCondition@2")]
        public void WhilePaymentsRemain_CodeCondition(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            // The two declared parameter types are passed explicitly so the by-name lookup selects
            // the overload with exactly this signature; a null argument carries no runtime type,
            // so the types cannot be inferred from paramValues.
            Type[] types = new Type[2];
            object[] paramValues = new object[2];
            types[0] = typeof(object);
            types[1] = typeof(System.Workflow.Activities.ConditionalEventArgs);
            // If the sender is itself an accessor, its Target is passed instead, so the private
            // handler receives the real object rather than the test wrapper.
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender);
            paramValues[1] = e;
            // The wrapper returns nothing; because the same ConditionalEventArgs reference is
            // forwarded, any Result the target sets on e can be read by the caller after this
            // call.
            m_privateObject.Invoke("WhilePaymentsRemain_CodeCondition", types, paramValues);
        }

        /// <summary>
        ///A test for SubmitPayment_ExecuteCode
        ///</summary>

        [ShadowingAttribute("SubmitPayment_ExecuteCode@2")]
        public void SubmitPayment_ExecuteCode(object sender, EventArgs e)
        {
            // Declared as System.EventArgs, so a derived EventArgs instance passed in e is still
            // accepted by the lookup, which matches on these declared types.
            Type[] types = new Type[2];
            object[] paramValues = new object[2];
            types[0] = typeof(object);
            types[1] = typeof(System.EventArgs);
            // Sender is unwrapped for the same reason as in the condition handler above.
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender);
            paramValues[1] = e;
            // The method name string and the "@2" in the ShadowingAttribute are the only links to
            // the target; renaming or changing the arity of the target method requires updating
            // both.
            m_privateObject.Invoke("SubmitPayment_ExecuteCode", types, paramValues);
        }

        /// <summary>
        ///A test for UpdatePaymentStatus_ExecuteCode
        ///</summary>

        [ShadowingAttribute("UpdatePaymentStatus_ExecuteCode@2")]
        public void UpdatePaymentStatus_ExecuteCode(object sender, EventArgs e)
        {
            // Follows the same forwarding pattern as SubmitPayment_ExecuteCode and differs only in
            // the invoked name.
            Type[] types = new Type[2];
            object[] paramValues = new object[2];
            types[0] = typeof(object);
            types[1] = typeof(System.EventArgs);
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("UpdatePaymentStatus_ExecuteCode", types, paramValues);
        }

        /// <summary>
        ///A test for UpdateOrderStatus_ExecuteCode
        ///</summary>

        [ShadowingAttribute("UpdateOrderStatus_ExecuteCode@2")]
        public void UpdateOrderStatus_ExecuteCode(object sender, EventArgs e)
        {
            // Also uses the (object, EventArgs) signature; if the target's handler signature
            // changes, this array must change with it or the lookup finds no method.
            Type[] types = new Type[2];
            object[] paramValues = new object[2];
            types[0] = typeof(object);
            types[1] = typeof(System.EventArgs);
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("UpdateOrderStatus_ExecuteCode", types, paramValues);
        }

        /// <summary>
        ///A test for ArePaymentsApproved_CodeCondition
        ///</summary>

        [ShadowingAttribute("ArePaymentsApproved_CodeCondition@2")]
        public void ArePaymentsApproved_CodeCondition(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            // Same (object, ConditionalEventArgs) shape as WhilePaymentsRemain_CodeCondition; the
            // outcome is carried back through e, not through a return value.
            Type[] types = new Type[2];
            object[] paramValues = new object[2];
            types[0] = typeof(object);
            types[1] = typeof(System.Workflow.Activities.ConditionalEventArgs);
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("ArePaymentsApproved_CodeCondition", types, paramValues);
        }

        /// <summary>
        ///A test for IsOrderApproved_CodeCondition
        ///</summary>

        [ShadowingAttribute("IsOrderApproved_CodeCondition@2")]
        public void IsOrderApproved_CodeCondition(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            // Forwards the order-approval condition handler. A test can construct a
            // ConditionalEventArgs, pass it here, and then inspect its Result.
            Type[] types = new Type[2];
            object[] paramValues = new object[2];
            types[0] = typeof(object);
            types[1] = typeof(System.Workflow.Activities.ConditionalEventArgs);
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("IsOrderApproved_CodeCondition", types, paramValues);
        }

        /// <summary>
        ///A test for SendWarehouseEmail
        ///</summary>

        [ShadowingAttribute("SendWarehouseEmail@1")]
        public void SendWarehouseEmail(long shopId)
        {
            // typeof(long) selects the overload that takes a long. shopId is declared long, so it
            // is boxed as a long and matches that parameter type.
            Type[] types = new Type[1];
            object[] paramValues = new object[1];
            types[0] = typeof(long);
            paramValues[0] = shopId;
            m_privateObject.Invoke("SendWarehouseEmail", types, paramValues);
        }

        /// <summary>
        ///A test for LoadPaymentStatusIds
        ///</summary>

        [ShadowingAttribute("LoadPaymentStatusIds@0")]
        public void LoadPaymentStatusIds()
        {
            // Empty type and value arrays select the parameterless overload of the target method.
            Type[] types = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("LoadPaymentStatusIds", types, paramValues);
        }

        /// <summary>
        ///A test for LoadOrderStatusIds
        ///</summary>

        [ShadowingAttribute("LoadOrderStatusIds@0")]
        public void LoadOrderStatusIds()
        {
            // Parameterless call as well; any state it sets on the target is observable through
            // the field accessors further down, such as the status id properties.
            Type[] types = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("LoadOrderStatusIds", types, paramValues);
        }

        /// <summary>
        ///A test for MailTo
        ///</summary>

        [ShadowingAttribute("MailTo")]
        public string MailTo
        {
            // Properties are reached through their accessor methods, get_X and set_X, so any logic
            // inside the target's getter or setter runs, unlike the GetField and SetField members
            // below.
            [ShadowingAttribute("get_MailTo@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                // Invoke returns object; a reference cast to string passes null through unchanged
                // and throws InvalidCastException only if something other than a string comes
                // back.
                return ((string)(m_privateObject.Invoke("get_MailTo", types, paramValues)));
            }
            [ShadowingAttribute("set_MailTo@1")]
            set
            {
                // The declared type is given explicitly so that assigning null still resolves to
                // the set_MailTo(string) accessor.
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_MailTo", types, paramValues);
            }
        }

        /// <summary>
        ///A test for MailFrom
        ///</summary>

        [ShadowingAttribute("MailFrom")]
        public string MailFrom
        {
            // Same accessor-method forwarding as MailTo.
            [ShadowingAttribute("get_MailFrom@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_MailFrom", types, paramValues)));
            }
            [ShadowingAttribute("set_MailFrom@1")]
            set
            {
                // The setter is invoked with one string parameter and its return value is ignored.
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_MailFrom", types, paramValues);
            }
        }

        /// <summary>
        ///A test for MailCC
        ///</summary>

        [ShadowingAttribute("MailCC")]
        public string MailCC
        {
            // Same get_/set_ accessor pattern; only the property name differs.
            [ShadowingAttribute("get_MailCC@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_MailCC", types, paramValues)));
            }
            [ShadowingAttribute("set_MailCC@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_MailCC", types, paramValues);
            }
        }

        /// <summary>
        ///A test for MailBody
        ///</summary>

        [ShadowingAttribute("MailBody")]
        public string MailBody
        {
            // Forwards to the target's MailBody getter; a null body is returned as null.
            [ShadowingAttribute("get_MailBody@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_MailBody", types, paramValues)));
            }
            [ShadowingAttribute("set_MailBody@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_MailBody", types, paramValues);
            }
        }

        /// <summary>
        ///A test for MailSubject
        ///</summary>

        [ShadowingAttribute("MailSubject")]
        public string MailSubject
        {
            // Same pattern for MailSubject.
            [ShadowingAttribute("get_MailSubject@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_MailSubject", types, paramValues)));
            }
            [ShadowingAttribute("set_MailSubject@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_MailSubject", types, paramValues);
            }
        }

        /// <summary>
        ///A test for SmtpAddress
        ///</summary>

        [ShadowingAttribute("SmtpAddress")]
        public string SmtpAddress
        {
            // Same pattern for SmtpAddress; the value is passed through as is, with no parsing or
            // validation here.
            [ShadowingAttribute("get_SmtpAddress@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_SmtpAddress", types, paramValues)));
            }
            [ShadowingAttribute("set_SmtpAddress@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_SmtpAddress", types, paramValues);
            }
        }

        /// <summary>
        ///A test for SmtpUserName
        ///</summary>

        [ShadowingAttribute("SmtpUserName")]
        public string SmtpUserName
        {
            // Same pattern for SmtpUserName.
            [ShadowingAttribute("get_SmtpUserName@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_SmtpUserName", types, paramValues)));
            }
            [ShadowingAttribute("set_SmtpUserName@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_SmtpUserName", types, paramValues);
            }
        }

        /// <summary>
        ///A test for SmtpPassword
        ///</summary>

        [ShadowingAttribute("SmtpPassword")]
        public string SmtpPassword
        {
            // Same accessor forwarding; the wrapper adds no handling of its own for the value.
            [ShadowingAttribute("get_SmtpPassword@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_SmtpPassword", types, paramValues)));
            }
            [ShadowingAttribute("set_SmtpPassword@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_SmtpPassword", types, paramValues);
            }
        }

        /// <summary>
        ///A test for IsAuthenticatedSmtp
        ///</summary>

        [ShadowingAttribute("IsAuthenticatedSmtp")]
        public bool IsAuthenticatedSmtp
        {
            // The same accessor-method pattern, for a bool property.
            [ShadowingAttribute("get_IsAuthenticatedSmtp@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                // Unboxing cast: it throws if Invoke returns null or a boxed value of any type
                // other than bool.
                return ((bool)(m_privateObject.Invoke("get_IsAuthenticatedSmtp", types, paramValues)));
            }
            [ShadowingAttribute("set_IsAuthenticatedSmtp@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                // The boxed bool is passed with typeof(bool) so that the
                // set_IsAuthenticatedSmtp(bool) accessor is selected.
                types[0] = typeof(bool);
                paramValues[0] = value;
                m_privateObject.Invoke("set_IsAuthenticatedSmtp", types, paramValues);
            }
        }

        /// <summary>
        ///A test for Error
        ///</summary>

        [ShadowingAttribute("Error")]
        public string Error
        {
            [ShadowingAttribute("get_Error@0")]
            get
            {
                Type[] types = new Type[0];
                object[] paramValues = new object[0];
                // Error is read through its getter, so a getter that computes or formats the text
                // is exercised.
                return ((string)(m_privateObject.Invoke("get_Error", types, paramValues)));
            }
            [ShadowingAttribute("set_Error@1")]
            set
            {
                Type[] types = new Type[1];
                object[] paramValues = new object[1];
                types[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Error", types, paramValues);
            }
        }

        /// <summary>
        ///A test for OrderNotApproved
        ///</summary>

        [ShadowingAttribute("OrderNotApproved")]
        public System.Workflow.Activities.IfElseBranchActivity OrderNotApproved
        {
            // Activities are reached as fields, not properties: GetField reads the stored
            // reference directly, and no getter logic runs on the target.
            get
            {
                // A reference cast, so an unset field yields null, while a field holding an
                // unrelated type throws InvalidCastException.
                return ((System.Workflow.Activities.IfElseBranchActivity)(m_privateObject.GetField("OrderNotApproved")));
            }
            set
            {
                // SetField replaces the stored reference on the target instance; the target then
                // uses whatever object the test assigned.
                m_privateObject.SetField("OrderNotApproved", value);
            }
        }

        /// <summary>
        ///A test for OrderApproved
        ///</summary>

        [ShadowingAttribute("OrderApproved")]
        public System.Workflow.Activities.IfElseBranchActivity OrderApproved
        {
            get
            {
                // Reads the OrderApproved branch field; the wrapper does not copy the activity
                // object.
                return ((System.Workflow.Activities.IfElseBranchActivity)(m_privateObject.GetField("OrderApproved")));
            }
            set
            {
                m_privateObject.SetField("OrderApproved", value);
            }
        }

        /// <summary>
        ///A test for IsOrderApproved
        ///</summary>

        [ShadowingAttribute("IsOrderApproved")]
        public System.Workflow.Activities.IfElseActivity IsOrderApproved
        {
            get
            {
                // Returns the IfElseActivity field itself, so a test can inspect the branch
                // activities it holds.
                return ((System.Workflow.Activities.IfElseActivity)(m_privateObject.GetField("IsOrderApproved")));
            }
            set
            {
                m_privateObject.SetField("IsOrderApproved", value);
            }
        }

        /// <summary>
        ///A test for updateGiftRegistryActivity
        ///</summary>

        [ShadowingAttribute("updateGiftRegistryActivity")]
        public Telravex.Workflow.Activities.UpdateGiftRegistryActivity updateGiftRegistryActivity
        {
            get
            {
                // The field has a type from the Telravex.Workflow.Activities namespace; the cast
                // must name that exact type or a base of it.
                return ((Telravex.Workflow.Activities.UpdateGiftRegistryActivity)(m_privateObject.GetField("updateGiftRegistryActivity")));
            }
            set
            {
                m_privateObject.SetField("updateGiftRegistryActivity", value);
            }
        }

        /// <summary>
        ///A test for storePayments
        ///</summary>

        [ShadowingAttribute("storePayments")]
        public Telravex.Workflow.Activities.StorePaymentsActivity storePayments
        {
            get
            {
                // Direct field read of storePayments, following the same GetField pattern.
                return ((Telravex.Workflow.Activities.StorePaymentsActivity)(m_privateObject.GetField("storePayments")));
            }
            set
            {
                m_privateObject.SetField("storePayments", value);
            }
        }

        /// <summary>
        ///A test for whilePaymentsRemain
        ///</summary>

        [ShadowingAttribute("whilePaymentsRemain")]
        public System.Workflow.Activities.WhileActivity whilePaymentsRemain
        {
            get
            {
                // Reads the WhileActivity field; the loop condition is evaluated by
                // WhilePaymentsRemain_CodeCondition, which is reachable above.
                return ((System.Workflow.Activities.WhileActivity)(m_privateObject.GetField("whilePaymentsRemain")));
            }
            set
            {
                m_privateObject.SetField("whilePaymentsRemain", value);
            }
        }

        /// <summary>
        ///A test for paymentProcess
        ///</summary>

        [ShadowingAttribute("paymentProcess")]
        public System.Workflow.Activities.SequenceActivity paymentProcess
        {
            get
            {
                // Reads the paymentProcess sequence field directly.
                return ((System.Workflow.Activities.SequenceActivity)(m_privateObject.GetField("paymentProcess")));
            }
            set
            {
                m_privateObject.SetField("paymentProcess", value);
            }
        }

        /// <summary>
        ///A test for submitPayment
        ///</summary>

        [ShadowingAttribute("submitPayment")]
        public System.Workflow.Activities.CodeActivity submitPayment
        {
            get
            {
                // Each CodeActivity field is read by exact field name; a field rename on the
                // target breaks this string lookup at run time, not at compile time.
                return ((System.Workflow.Activities.CodeActivity)(m_privateObject.GetField("submitPayment")));
            }
            set
            {
                m_privateObject.SetField("submitPayment", value);
            }
        }

        /// <summary>
        ///A test for updatePaymentStatus
        ///</summary>

        [ShadowingAttribute("updatePaymentStatus")]
        public System.Workflow.Activities.CodeActivity updatePaymentStatus
        {
            get
            {
                // Same direct field access, for updatePaymentStatus.
                return ((System.Workflow.Activities.CodeActivity)(m_privateObject.GetField("updatePaymentStatus")));
            }
            set
            {
                m_privateObject.SetField("updatePaymentStatus", value);
            }
        }

        /// <summary>
        ///A test for updateOrderStatus
        ///</summary>

        [ShadowingAttribute("updateOrderStatus")]
        public System.Workflow.Activities.CodeActivity updateOrderStatus
        {
            get
            {
                // Same direct field access, for updateOrderStatus.
                return ((System.Workflow.Activities.CodeActivity)(m_privateObject.GetField("updateOrderStatus")));
            }
            set
            {
                m_privateObject.SetField("updateOrderStatus", value);
            }
        }

        /// <summary>
        ///A test for paymentsDenied
        ///</summary>

        [ShadowingAttribute("paymentsDenied")]
        public System.Workflow.Activities.IfElseBranchActivity paymentsDenied
        {
            get
            {
                // Reads the paymentsDenied branch field.
                return ((System.Workflow.Activities.IfElseBranchActivity)(m_privateObject.GetField("paymentsDenied")));
            }
            set
            {
                m_privateObject.SetField("paymentsDenied", value);
            }
        }

        /// <summary>
        ///A test for paymentsApproved
        ///</summary>

        [ShadowingAttribute("paymentsApproved")]
        public System.Workflow.Activities.IfElseBranchActivity paymentsApproved
        {
            get
            {
                // Reads the paymentsApproved branch field.
                return ((System.Workflow.Activities.IfElseBranchActivity)(m_privateObject.GetField("paymentsApproved")));
            }
            set
            {
                m_privateObject.SetField("paymentsApproved", value);
            }
        }

        /// <summary>
        ///A test for arePaymentsApproved
        ///</summary>

        [ShadowingAttribute("arePaymentsApproved")]
        public System.Workflow.Activities.IfElseActivity arePaymentsApproved
        {
            get
            {
                // Reads the arePaymentsApproved IfElseActivity field.
                return ((System.Workflow.Activities.IfElseActivity)(m_privateObject.GetField("arePaymentsApproved")));
            }
            set
            {
                m_privateObject.SetField("arePaymentsApproved", value);
            }
        }

        /// <summary>
        ///A test for sendApprovedEmail
        ///</summary>

        [ShadowingAttribute("sendApprovedEmail")]
        public Telravex.Workflow.Activities.SendEmailActivity sendApprovedEmail
        {
            get
            {
                // Returns the SendEmailActivity field for the approval mail.
                return ((Telravex.Workflow.Activities.SendEmailActivity)(m_privateObject.GetField("sendApprovedEmail")));
            }
            set
            {
                m_privateObject.SetField("sendApprovedEmail", value);
            }
        }

        /// <summary>
        ///A test for sendProblemEmail
        ///</summary>

        [ShadowingAttribute("sendProblemEmail")]
        public Telravex.Workflow.Activities.SendEmailActivity sendProblemEmail
        {
            get
            {
                // Returns the SendEmailActivity field for the problem mail.
                return ((Telravex.Workflow.Activities.SendEmailActivity)(m_privateObject.GetField("sendProblemEmail")));
            }
            set
            {
                m_privateObject.SetField("sendProblemEmail", value);
            }
        }

        /// <summary>
        ///A test for receiveOrderActivity
        ///</summary>

        [ShadowingAttribute("receiveOrderActivity")]
        public System.Workflow.Activities.ReceiveActivity receiveOrderActivity
        {
            get
            {
                // Reads the ReceiveActivity field directly.
                return ((System.Workflow.Activities.ReceiveActivity)(m_privateObject.GetField("receiveOrderActivity")));
            }
            set
            {
                m_privateObject.SetField("receiveOrderActivity", value);
            }
        }

        /// <summary>
        ///A test for _order
        ///</summary>

        [ShadowingAttribute("_order")]
        public DAL.Order _order
        {
            get
            {
                // The cast names Telravex.Acs.Dal.Order while the property is typed DAL.Order; the
                // using alias makes these the same type.
                return ((Telravex.Acs.Dal.Order)(m_privateObject.GetField("_order")));
            }
            set
            {
                m_privateObject.SetField("_order", value);
            }
        }

        /// <summary>
        ///A test for _paymentsSubmitted
        ///</summary>

        [ShadowingAttribute("_paymentsSubmitted")]
        public int _paymentsSubmitted
        {
            get
            {
                // Unboxing to int requires the field to hold exactly an int; reading it any other
                // way throws InvalidCastException.
                return ((int)(m_privateObject.GetField("_paymentsSubmitted")));
            }
            set
            {
                // The int is boxed before it is stored; SetField writes it straight to the field,
                // bypassing any property logic.
                m_privateObject.SetField("_paymentsSubmitted", value);
            }
        }

        /// <summary>
        ///A test for _orderApproved
        ///</summary>

        [ShadowingAttribute("_orderApproved")]
        public bool _orderApproved
        {
            get
            {
                // Unboxing cast, so the field must be a bool for the read to succeed.
                return ((bool)(m_privateObject.GetField("_orderApproved")));
            }
            set
            {
                m_privateObject.SetField("_orderApproved", value);
            }
        }

        /// <summary>
        ///A test for _paymentApproved
        ///</summary>

        [ShadowingAttribute("_paymentApproved")]
        public bool _paymentApproved
        {
            get
            {
                // Unboxing cast to bool, like _orderApproved.
                return ((bool)(m_privateObject.GetField("_paymentApproved")));
            }
            set
            {
                m_privateObject.SetField("_paymentApproved", value);
            }
        }

        /// <summary>
        ///A test for _paymentCompletedStatusId
        ///</summary>

        [ShadowingAttribute("_paymentCompletedStatusId")]
        public long _paymentCompletedStatusId
        {
            get
            {
                // Unboxing requires an exact long; a field declared as int would make this cast
                // throw even though int converts to long implicitly.
                return ((long)(m_privateObject.GetField("_paymentCompletedStatusId")));
            }
            set
            {
                m_privateObject.SetField("_paymentCompletedStatusId", value);
            }
        }

        /// <summary>
        ///A test for _paymentFailedStatusId
        ///</summary>

        [ShadowingAttribute("_paymentFailedStatusId")]
        public long _paymentFailedStatusId
        {
            get
            {
                // Same long-unboxing rule as _paymentCompletedStatusId.
                return ((long)(m_privateObject.GetField("_paymentFailedStatusId")));
            }
            set
            {
                m_privateObject.SetField("_paymentFailedStatusId", value);
            }
        }

        /// <summary>
        ///A test for _orderCompleteStatusId
        ///</summary>

        [ShadowingAttribute("_orderCompleteStatusId")]
        public long _orderCompleteStatusId
        {
            get
            {
                // Reads the completed-order status id field as a long.
                return ((long)(m_privateObject.GetField("_orderCompleteStatusId")));
            }
            set
            {
                m_privateObject.SetField("_orderCompleteStatusId", value);
            }
        }

        /// <summary>
        ///A test for _orderRejectedStatusId
        ///</summary>

        [ShadowingAttribute("_orderRejectedStatusId")]
        public long _orderRejectedStatusId
        {
            get
            {
                // Reads the rejected-order status id field as a long.
                return ((long)(m_privateObject.GetField("_orderRejectedStatusId")));
            }
            set
            {
                m_privateObject.SetField("_orderRejectedStatusId", value);
            }
        }

        /// <summary>
        ///A test for Response
        ///</summary>

        [ShadowingAttribute("Response")]
        public SubmitOrderResponse Response
        {
            get
            {
                // The fully qualified cast and the imported SubmitOrderResponse name refer to the
                // same type through the using directive.
                return ((Telravex.Acs.Services.Messages.OrderProcessing.SubmitOrderResponse)(m_privateObject.GetField("Response")));
            }
            set
            {
                m_privateObject.SetField("Response", value);
            }
        }

        /// <summary>
        ///A test for Request
        ///</summary>

        [ShadowingAttribute("Request")]
        public SubmitOrderRequest Request
        {
            get
            {
                // Reads the stored request field directly; a null field comes back as null.
                return ((Telravex.Acs.Services.Messages.OrderProcessing.SubmitOrderRequest)(m_privateObject.GetField("Request")));
            }
            set
            {
                m_privateObject.SetField("Request", value);
            }
        }
    }
}
namespace Telravex.Acs.Services
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    ///This class contains the accessors for the ProductPriceService class.
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.ProductPriceService")]
    public class ProductPriceService_Accessor : BaseShadow, IProductPriceService
    {
        #region private data members

        /// <summary>
        /// Stores the Type object from which the private members are accessed.
        ///</summary>

        protected static PrivateType m_privateType;

        #endregion
        /// <summary>
        /// Initializes static members of the ProductPriceService_Accessor class
        ///</summary>
        static ProductPriceService_Accessor()
        {
            // Resolved by name in the same way as the order-processing accessor, and subject to
            // the same TypeInitializationException behaviour if the strings do not match.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ProductPriceService");
        }

        /// <summary>
        /// Initializes a new instance of the ProductPriceService_Accessor class using a PrivateObject shadowing the specified instance.
        ///</summary>

        public ProductPriceService_Accessor(PrivateObject shadowTarget)
            :
                base(shadowTarget)
        {
        }

        /// <summary>
        ///Gets the type of the shadowed class.
        ///</summary>

        public static PrivateType ShadowedType
        {
            // Exposes the static PrivateType shared with AttachShadow.
            get
            {                 return m_privateType;
            }
        }

        /// <summary>
        ///Gets an accessor that shadows an instance of the ProductPriceService class.
        ///</summary>
        /// <returns>The created shadow accessor.</returns>

        public static ProductPriceService_Accessor AttachShadow(object instance)
        {
            // Binds the instance to the ProductPriceService type for the name lookups made by the
            // interface methods below.
            return new ProductPriceService_Accessor(new PrivateObject(instance, m_privateType));
        }

        /// <summary>
        ///A test for AddProductPrice
        ///</summary>

        [ShadowingAttribute("AddProductPrice@1")]
        public Messages.ProductPrices.AddProductPriceResponse AddProductPrice(Messages.ProductPrices.AddProductPriceRequest request)
        {
            // Each interface method forwards one request argument by declared type, so a null
            // request still selects the right overload.
            Type[] types = new Type[1];
            object[] paramValues = new object[1];
            types[0] = typeof(Messages.ProductPrices.AddProductPriceRequest);
            paramValues[0] = request;
            // The result is cast back to the response type; a null response stays null.
            return ((Messages.ProductPrices.AddProductPriceResponse)(m_privateObject.Invoke("AddProductPrice", types, paramValues)));
        }

        /// <summary>
        ///A test for UpdateProductPrice
        ///</summary>

        [ShadowingAttribute("UpdateProductPrice@1")]
        public Messages.ProductPrices.UpdateProductPriceResponse UpdateProductPrice(Messages.ProductPrices.UpdateProductPriceRequest request)
        {
            // Same single-request forwarding pattern as AddProductPrice.
            Type[] types = new Type[1];
            object[] paramValues = new object[1];
            types[0] = typeof(Messages.ProductPrices.UpdateProductPriceRequest);
            paramValues[0] = request;
            return ((Messages.ProductPrices.UpdateProductPriceResponse)(m_privateObject.Invoke("UpdateProductPrice", types, paramValues)));
        }

        /// <summary>
        ///A test for UpdateByCurrency
        ///</summary>

        [ShadowingAttribute("UpdateByCurrency@1")]
        public Messages.ProductPrices.UpdateProductPriceByCurrencyResponse UpdateByCurrency(Messages.ProductPrices.UpdateProductPriceByCurrencyRequest request)
        {
            // Forwards to UpdateByCurrency using its currency-specific request type.
            Type[] types = new Type[1];
            object[] paramValues = new object[1];
            types[0] = typeof(Messages.ProductPrices.UpdateProductPriceByCurrencyRequest);
            paramValues[0] = request;
            return ((Messages.ProductPrices.UpdateProductPriceByCurrencyResponse)(m_privateObject.Invoke("UpdateByCurrency", types, paramValues)));
        }

        /// <summary>
        ///A test for ReadProductPrice
        ///</summary>

        [ShadowingAttribute("ReadProductPrice@1")]
        public Messages.ProductPrices.ReadProductPriceResponse ReadProductPrice(Messages.ProductPrices.ReadProductPriceRequest request)
        {
            // Forwards the read request unchanged and returns the target's response.
            Type[] types = new Type[1];
            object[] paramValues = new object[1];
            types[0] = typeof(Messages.ProductPrices.ReadProductPriceRequest);
            paramValues[0] = request;
            return ((Messages.ProductPrices.ReadProductPriceResponse)(m_privateObject.Invoke("ReadProductPrice", types, paramValues)));
        }

        /// <summary>
        ///A test for GetTieredProductPrices
        ///</summary>

        [ShadowingAttribute("GetTieredProductPrices@1")]
        public Messages.ProductPrices.GetTieredProductPricesResponse GetTieredProductPrices(Messages.ProductPrices.GetTieredProductPricesRequest request)
        {
            // Forwards to GetTieredProductPrices; the wrapper does not inspect the tiers it
            // returns.
            Type[] types = new Type[1];
            object[] paramValues = new object[1];
            types[0] = typeof(Messages.ProductPrices.GetTieredProductPricesRequest);
            paramValues[0] = request;
            return ((Messages.ProductPrices.GetTieredProductPricesResponse)(m_privateObject.Invoke("GetTieredProductPrices", types, paramValues)));
        }

        /// <summary>
        ///A test for ReadByCurrency
        ///</summary>

        [ShadowingAttribute("ReadByCurrency@1")]
        public Messages.ProductPrices.ReadProductPriceByCurrencyResponse ReadByCurrency(Messages.ProductPrices.ReadProductPriceByCurrencyRequest request)
        {
            // Last forwarding member; together with the others it lets this accessor stand in
            // wherever IProductPriceService is expected.
            Type[] types = new Type[1];
            object[] paramValues = new object[1];
            types[0] = typeof(Messages.ProductPrices.ReadProductPriceByCurrencyRequest);
            paramValues[0] = request;
            return ((Messages.ProductPrices.ReadProductPriceByCurrencyResponse)(m_privateObject.Invoke("ReadByCurrency", types, paramValues)));
        }
    }
}
