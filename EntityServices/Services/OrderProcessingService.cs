/*
 * Runs one order's payments through a Windows Workflow activity tree that is built in code, and
 * leaves the order Complete or Rejected. Submit loads the order, the shop's mail settings and the
 * status ids, hands the payment list to the activities, and runs the tree. The tree loops over the
 * payments, submitting and recording each one, and then stores them. It then branches on the
 * shared approval flag and, finally, on whether the order was approved, which is where Response is
 * set. Every step shares state through the instance fields, so Submit must fill them before the
 * tree runs.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.OrderProcessing;
    using Telravex.Acs.Services.Messages.PaymentProcessing;
    using Telravex.Workflow.Activities;

    /// <summary>
    /// The workflow that runs a submitted order: submits its payments one by one while they are approved and stores them;
    /// then completes the order (the warehouse, the gift registries and the customer told) or, where a payment was
    /// declined, mails the customer the problem and rejects the order.
    /// </summary>
    public class OrderProcessingService : SequentialWorkflowActivity
    {
        /// <summary>
        /// Set by Submit before the run; the loop condition and both payment steps index into its
        /// Payments list.
        /// </summary>
        public SubmitOrderRequest Request;

        /// <summary>
        /// Null until OrderApproved_ExecuteCode or OrderNotApproved_ExecuteCode runs at the end of
        /// the tree.
        /// </summary>
        public SubmitOrderResponse Response;

        /// <summary>
        /// Activities kept as fields after InitializeComponent builds them; Submit and Prepare set
        /// properties on storePayments, updateGiftRegistryActivity and the two mail activities.
        /// </summary>
        private ReceiveActivity receiveOrderActivity;
        private WhileActivity whilePaymentsRemain;
        private SequenceActivity paymentProcess;
        private CodeActivity submitPayment;
        private CodeActivity updatePaymentStatus;
        private StorePaymentsActivity storePayments;
        private IfElseActivity arePaymentsApproved;
        private IfElseBranchActivity paymentsApproved;
        private CodeActivity updateOrderStatus;
        private UpdateGiftRegistryActivity updateGiftRegistryActivity;
        private SendEmailActivity sendApprovedEmail;
        private IfElseBranchActivity paymentsDenied;
        private SendEmailActivity sendProblemEmail;
        private IfElseActivity IsOrderApproved;
        private IfElseBranchActivity OrderApproved;
        private IfElseBranchActivity OrderNotApproved;

        /// <summary>
        /// Loaded once by Submit from a context that is then disposed; SaveOrderStatus writes it
        /// back through a new context.
        /// </summary>
        private Order _order;
        /// <summary>
        /// Index of the payment the current loop pass handles; UpdatePaymentStatus advances it, so
        /// SubmitPayment and UpdatePaymentStatus see the same payment in one pass.
        /// </summary>
        private int _paymentsSubmitted;
        /// <summary>
        /// Set true only in UpdateOrderStatus_ExecuteCode; it picks the final branch.
        /// </summary>
        private bool _orderApproved;
        /// <summary>
        /// Starts true so the loop can begin; the first declined payment sets it false for good.
        /// With no payments the loop never runs and it stays true, so the order is completed.
        /// </summary>
        private bool _paymentApproved = true;
        /// <summary>
        /// Filled by LoadPaymentStatusIds and LoadOrderStatusIds before the run.
        /// </summary>
        private long _paymentCompletedStatusId;
        private long _paymentFailedStatusId;
        private long _orderCompleteStatusId;
        private long _orderRejectedStatusId;
        /// <summary>
        /// Carries the processor's answer from SubmitPayment to UpdatePaymentStatus within one loop
        /// pass.
        /// </summary>
        private ProcessPaymentResponse _paymentResponse;
        /// <summary>
        /// Parsed in Submit; a missing or non-numeric SmtpPort setting makes int.Parse throw before
        /// anything runs.
        /// </summary>
        private int _smtpPort;

        public OrderProcessingService()
        {
            // Builds the whole activity tree for this instance; the mail activities get no subject
            // or body until Prepare is called.
            InitializeComponent();
        }

        /// <summary>The order's e-mail.</summary>
        public string MailTo { get; set; }

        /// <summary>The shop's MailFrom address.</summary>
        public string MailFrom { get; set; }

        /// <summary>The shop's MailFrom address, which gets a copy of the customer's mail.</summary>
        public string MailCC { get; set; }

        /// <summary>
        /// Overwritten by each Prepare call, so it holds the text of the mail prepared last.
        /// </summary>
        public string MailBody { get; set; }

        public string MailSubject { get; set; }

        public string SmtpAddress { get; set; }

        public string SmtpUserName { get; set; }

        public string SmtpPassword { get; set; }

        /// <summary>
        /// True when the shop has credentials; Prepare then passes a NetworkCredential to the mail
        /// activity, otherwise null.
        /// </summary>
        public bool IsAuthenticatedSmtp { get; set; }

        /// <summary>Why a payment was declined.</summary>
        public string Error { get; set; }

        /// <summary>Runs the workflow to its end on the request's order and payments; answers the order with its new status.</summary>
        internal SubmitOrderResponse Submit(SubmitOrderRequest request)
        {
            // Must be set before the run, because the loop condition reads Request.Payments.Count.
            Request = request;
            using (AcsContext db = new AcsContext())
            {
                // Throws the OrderNotFound fault for an unknown id.
                _order = OrderService.FindOrder(db, request.OrderId);
                // Null means the shop has no SMTP login, so mail is sent without credentials.
                NetworkCredential login = ShopMail.Credentials(db, _order.ShopId);
                MailTo = _order.Email;
                MailFrom = ShopMail.Setting(db, _order.ShopId, "MailFrom");
                // The shop's own address is copied on every customer mail.
                MailCC = MailFrom;
                SmtpAddress = ShopMail.Setting(db, _order.ShopId, "SmtpAddress");
                _smtpPort = int.Parse(ShopMail.Setting(db, _order.ShopId, "SmtpPort"));
                IsAuthenticatedSmtp = login != null;
                SmtpUserName = login?.UserName;
                SmtpPassword = login?.Password;
            }

            // Both status id pairs must be known before the run, because loop steps and branches
            // use them.
            LoadPaymentStatusIds();
            LoadOrderStatusIds();
            // This is the list the loop walks, so the store step runs on the payments after the
            // loop has recorded them.
            storePayments.Payments = request.Payments;
            updateGiftRegistryActivity.OrderId = _order.Id;
            // The run ends in one of the two final branches, which sets Response.
            WorkflowRunner.Run(this);
            return Response;
        }

        /// <summary>
        /// Children are added in the order given, and that is their run order in a sequence. In an
        /// IfElseActivity, branches are checked in this order and a branch with no condition acts
        /// as the else. The composite is returned with its own type so calls can be nested.
        /// </summary>
        private static T Add<T>(T composite, params Activity[] activities) where T : CompositeActivity
        {
            foreach (Activity activity in activities)
            {
                composite.Activities.Add(activity);
            }

            return composite;
        }

        private static CodeActivity Code(EventHandler handler)
        {
            CodeActivity code = new CodeActivity();
            code.ExecuteCode += handler;
            return code;
        }

        private static CodeCondition Condition(EventHandler<ConditionalEventArgs> handler)
        {
            CodeCondition condition = new CodeCondition();
            condition.Condition += handler;
            return condition;
        }

        /// <summary>
        /// The tree is built inside out, because each composite needs its children. Receive holds
        /// four steps in order: while (submit, then record), store payments, if payments approved
        /// (complete order, update gift registry, approved mail) else (problem mail), and if order
        /// approved (approved response) else (reject).
        /// </summary>
        private void InitializeComponent()
        {
            submitPayment = Code(SubmitPayment_ExecuteCode);
            updatePaymentStatus = Code(UpdatePaymentStatus_ExecuteCode);
            paymentProcess = Add(new SequenceActivity(), submitPayment, updatePaymentStatus);
            whilePaymentsRemain = Add(new WhileActivity { Condition = Condition(WhilePaymentsRemain_CodeCondition) }, paymentProcess);
            storePayments = new StorePaymentsActivity();
            updateOrderStatus = Code(UpdateOrderStatus_ExecuteCode);
            updateGiftRegistryActivity = new UpdateGiftRegistryActivity();
            sendApprovedEmail = new SendEmailActivity();
            paymentsApproved = Add(new IfElseBranchActivity { Condition = Condition(ArePaymentsApproved_CodeCondition) }, updateOrderStatus, updateGiftRegistryActivity, sendApprovedEmail);
            sendProblemEmail = new SendEmailActivity();
            paymentsDenied = Add(new IfElseBranchActivity(), sendProblemEmail);
            arePaymentsApproved = Add(new IfElseActivity(), paymentsApproved, paymentsDenied);
            OrderApproved = Add(new IfElseBranchActivity { Condition = Condition(IsOrderApproved_CodeCondition) }, Code(OrderApproved_ExecuteCode));
            OrderNotApproved = Add(new IfElseBranchActivity(), Code(OrderNotApproved_ExecuteCode));
            IsOrderApproved = Add(new IfElseActivity(), OrderApproved, OrderNotApproved);
            receiveOrderActivity = Add(new ReceiveActivity(), whilePaymentsRemain, storePayments, arePaymentsApproved, IsOrderApproved);
            Add(this, receiveOrderActivity);
        }

        /// <summary>
        /// For example, with three payments where the second is declined, the passes handle index 0
        /// and then index 1, and the flag turns false, so the third payment is never submitted.
        /// </summary>
        private void WhilePaymentsRemain_CodeCondition(object sender, ConditionalEventArgs e)
        {
            e.Result = _paymentApproved && _paymentsSubmitted < Request.Payments.Count;
        }

        /// <summary>
        /// Does not advance the index; UpdatePaymentStatus does that after recording.
        /// </summary>
        private void SubmitPayment_ExecuteCode(object sender, EventArgs e)
        {
            using (AcsContext db = new AcsContext())
            {
                _paymentResponse = PaymentProcessingService.Submit(db, Request.Payments[_paymentsSubmitted]);
                db.SaveChanges();
            }
        }

        /// <summary>Records the answer on the payment; a declined one is the Error of the problem mail.</summary>
        private void UpdatePaymentStatus_ExecuteCode(object sender, EventArgs e)
        {
            // The post-increment records the current payment first and then advances, so the next
            // condition check counts it as handled. The status id is chosen by the processor's
            // Approved flag.
            PaymentProcessingService.Record(Request.Payments[_paymentsSubmitted++], _paymentResponse, _paymentResponse.Approved ? _paymentCompletedStatusId : _paymentFailedStatusId);
            if (!_paymentResponse.Approved)
            {
                _paymentApproved = false;
                Error = _paymentResponse.Message;
                // The problem mail is filled in now because its activity runs later, in the denied
                // branch, with the processor's Message as its reason.
                Prepare(sendProblemEmail, "Problem with your order " + _order.Id, "A payment of your order " + _order.Id + " was declined: " + Error + "\n");
            }
        }

        /// <summary>
        /// This is the same flag the loop uses, so the denied branch runs if any handled payment
        /// was declined.
        /// </summary>
        private void ArePaymentsApproved_CodeCondition(object sender, ConditionalEventArgs e)
        {
            e.Result = _paymentApproved;
        }

        /// <summary>Completes the order, mails the warehouse and prepares the customer's mail.</summary>
        private void UpdateOrderStatus_ExecuteCode(object sender, EventArgs e)
        {
            // Setting the flag here is what sends IsOrderApproved into the approved branch.
            _orderApproved = true;
            SaveOrderStatus(_orderCompleteStatusId);
            // The warehouse is mailed directly within this step, before the gift registry and
            // customer mail activities run.
            SendWarehouseEmail(_order.ShopId);
            // The invariant culture with two decimals gives, for a Total of 12.5 in EUR, "of 12.50
            // EUR".
            Prepare(sendApprovedEmail, "Your order " + _order.Id + " is approved", string.Format(CultureInfo.InvariantCulture, "Your order {0} of {1:0.00} {2} is paid and goes to be shipped.\n", _order.Id, _order.Total, _order.CurrencyCode));
        }

        private void IsOrderApproved_CodeCondition(object sender, ConditionalEventArgs e)
        {
            e.Result = _orderApproved;
        }

        private void OrderApproved_ExecuteCode(object sender, EventArgs e)
        {
            // _order carries the Complete status id that UpdateOrderStatus saved.
            Response = new SubmitOrderResponse { Order = _order, Approved = true };
        }

        private void OrderNotApproved_ExecuteCode(object sender, EventArgs e)
        {
            // Reached only after a declined payment; Approved is not set on this response.
            SaveOrderStatus(_orderRejectedStatusId);
            Response = new SubmitOrderResponse { Order = _order };
        }

        /// <summary>Mails the shop's WarehouseEmail address the order to ship.</summary>
        private void SendWarehouseEmail(long shopId)
        {
            // Opens its own context, separate from the one used by SaveOrderStatus.
            using (AcsContext db = new AcsContext())
            {
                (string To, string Subject, string Body) mail = OrderService.WarehouseMail(db, _order);
                ShopMail.Send(db, shopId, mail.To, mail.Subject, mail.Body);
            }
        }

        private void LoadPaymentStatusIds()
        {
            using (AcsContext db = new AcsContext())
            {
                // Looked up once per run, so each recorded payment reuses these ids.
                _paymentCompletedStatusId = PaymentProcessingService.PaymentStatusId(db, "Completed");
                _paymentFailedStatusId = PaymentProcessingService.PaymentStatusId(db, "Failed");
            }
        }

        private void LoadOrderStatusIds()
        {
            using (AcsContext db = new AcsContext())
            {
                // Single throws unless exactly one status has the name.
                _orderCompleteStatusId = db.OrderStatuses.Single(s => s.Name == "Complete").Id;
                _orderRejectedStatusId = db.OrderStatuses.Single(s => s.Name == "Rejected").Id;
            }
        }

        private void SaveOrderStatus(long statusId)
        {
            using (AcsContext db = new AcsContext())
            {
                // Update attaches the detached _order to this context and marks the whole entity
                // modified, so SaveChanges writes all its columns, not only the status.
                _order.OrderStatusId = statusId;
                db.Orders.Update(_order);
                db.SaveChanges();
            }
        }

        /// <summary>Sets the mail's subject and body, and hands them to the activity with the addresses and SMTP settings.</summary>
        private void Prepare(SendEmailActivity mail, string subject, string body)
        {
            // Each call builds a new NetworkCredential and copies the current addresses, so the
            // settings filled in by Submit must already be present.
            MailSubject = subject;
            MailBody = body;
            mail.SmtpAddress = SmtpAddress;
            mail.SmtpPort = _smtpPort;
            mail.Credentials = IsAuthenticatedSmtp ? new NetworkCredential(SmtpUserName, SmtpPassword) : null;
            mail.From = MailFrom;
            mail.To = MailTo;
            mail.CC = MailCC;
            mail.Subject = MailSubject;
            mail.Body = MailBody;
        }
    }
}
