/*
 * Declares one operation that reads a valid gift card by its pin for a currency, through its own
 * request and response pair.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Payments;

    /// <summary>The operations of the PaymentService.</summary>
    public interface IPaymentService
    {
        GetValidGiftCardByPinForCurrencyResponse GetValidGiftCardByPinForCurrency(GetValidGiftCardByPinForCurrencyRequest request);
    }
}
