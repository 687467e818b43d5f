namespace Telravex.Acs.Services.Messages.OrderProcessing
{
    using System.Collections.Generic;
    using Telravex.Acs.Dal;

    /// <summary>The order to process and the payments to submit for it.</summary>
    public class SubmitOrderRequest
    {
        public long OrderId { get; set; }

        public List<Payment> Payments { get; set; }
    }

    /// <summary>The order with its new status, and whether it was approved.</summary>
    public class SubmitOrderResponse
    {
        public Order Order { get; set; }

        public bool Approved { get; set; }
    }
}
