namespace Telravex.Acs.Services.Messages.Affiliates
{
    /// <summary>What goes wrong in the Affiliates area.</summary>
    public class AffiliateFault
    {
        public enum Detail
        {
            AffiliateNotFound,
            DuplicateAffiliateCode
        }

        public Detail Error { get; set; }
    }
}
