namespace Telravex.Acs.Services.Messages.Payments
{
    using Telravex.Acs.Dal;

    public class GetValidGiftCardByPinForCurrencyRequest
    {
        public string Pin { get; set; }

        public string CurrencyCode { get; set; }
    }

    public class GetValidGiftCardByPinForCurrencyResponse
    {
        public GiftCard GiftCard { get; set; }
    }
}
