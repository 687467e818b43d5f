namespace Telravex.Acs.Services.Messages.AffiliatePrices
{
    /// <summary>What goes wrong in the AffiliatePrices area.</summary>
    public class AffiliatePricesFault
    {
        public enum FaultDetail
        {
            AffiliatePriceNotFound,
            AffiliateNotFound,
            CurrencyNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
