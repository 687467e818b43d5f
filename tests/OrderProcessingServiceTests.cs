/*
 * Checks the order-processing workflow's code conditions against the fields they read. The payment
 * loop runs while fewer payments have been submitted than the request holds and no payment has
 * been declined. The payments-approved and order-approved conditions follow their flags. Holds
 * calls a condition with a fresh ConditionalEventArgs and returns the Result the condition sets.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Workflow.Activities;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.OrderProcessing;
    using Xunit;

    public class OrderProcessingServiceTests : TestDatabase
    {
        private readonly OrderProcessingService_Accessor flow = OrderProcessingService_Accessor.AttachShadow(new OrderProcessingService());

        [Fact]
        public void ConditionsFollowTheFields()
        {
            flow.Request = new SubmitOrderRequest { Payments = new List<Payment> { new Payment(), new Payment() } };
            flow._paymentsSubmitted = 1;
            // One of two payments is submitted, so the loop continues. The payment flag was never
            // set, yet payments already count as approved. The order is not approved yet.
            Assert.Equal((true, true, false), (Holds(flow.WhilePaymentsRemain_CodeCondition), Holds(flow.ArePaymentsApproved_CodeCondition), Holds(flow.IsOrderApproved_CodeCondition)));
            flow._paymentsSubmitted = 2;
            flow._orderApproved = true;
            // With both payments submitted, the loop stops, and the order flag now holds.
            Assert.Equal((false, true), (Holds(flow.WhilePaymentsRemain_CodeCondition), Holds(flow.IsOrderApproved_CodeCondition)));
            flow._paymentsSubmitted = 1;
            flow._paymentApproved = false;
            // With only one payment submitted, a declined payment still ends the loop. So a
            // decline stops further payments from being tried.
            Assert.Equal((false, false), (Holds(flow.WhilePaymentsRemain_CodeCondition), Holds(flow.ArePaymentsApproved_CodeCondition)));
        }

        private static bool Holds(Action<object, ConditionalEventArgs> condition)
        {
            ConditionalEventArgs e = new ConditionalEventArgs();
            // The sender is passed as null because the conditions read only the service's fields.
            condition(null, e);
            return e.Result;
        }
    }
}
