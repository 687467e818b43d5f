namespace Telravex.Acs.Services.Messages.Promotions
{
    /// <summary>What goes wrong in the Promotions area.</summary>
    public class PromotionsFault
    {
        public enum FaultDetail
        {
            PromotionNotFound,
            PromotionCodeNotFound,
            CurrencyNotValidForPromotion
        }

        public FaultDetail Error { get; set; }
    }
}
