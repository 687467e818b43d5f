/*
 * Request and response for finding a gift card by its PIN and currency code, both of which must be
 * non-blank to pass validation.
 */
namespace Telravex.Acs.Services.Messages.Payments
{
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class GetValidGiftCardByPinForCurrencyRequest
    {
        [Required]
        public string Pin { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    public class GetValidGiftCardByPinForCurrencyResponse
    {
        public GiftCard GiftCard { get; set; }
    }
}
