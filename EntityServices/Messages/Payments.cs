namespace Telravex.Acs.Services.Messages.Payments
{
    public class GetValidGiftCardByPinForCurrencyRequest
    {
    }

    public class GetValidGiftCardByPinForCurrencyResponse
    {
    }
}
