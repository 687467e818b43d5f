namespace Telravex.Acs.Dal
{
    /// <summary>A shop's payment gateway: the card processor's address and the shop's login and key there.</summary>
    public class PaymentGateway
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public string MerchantLogin { get; set; }

        public string MerchantKey { get; set; }

        /// <summary>Whether charges go to the processor's test mode, moving no money.</summary>
        public bool TestMode { get; set; }

        public bool Active { get; set; }
    }
}
