namespace Telravex.Acs.Dal
{
    /// <summary>A payment of an order: its amount, card, status and the gateway's transaction.</summary>
    public class Payment
    {
        public long Id { get; set; }

        public long OrderId { get; set; }

        public long PaymentStatusId { get; set; }

        public decimal Amount { get; set; }

        public string CardNumber { get; set; }

        public string TransactionId { get; set; }
    }
}
