namespace Telravex.Acs.Dal
{
    /// <summary>A card processor that payments are sent to.</summary>
    public class PaymentGateway
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public string MerchantLogin { get; set; }

        public bool Active { get; set; }
    }
}
