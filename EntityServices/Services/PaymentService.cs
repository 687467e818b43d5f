namespace Telravex.Acs.Services
{
    using System;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Payments;

    /// <summary>The gift cards that pay for orders.</summary>
    public class PaymentService : IPaymentService
    {
        /// <summary>The gift card of the PIN in the currency that is active, not expired and has a balance left; GiftCardNotFound where there is none.</summary>
        public GetValidGiftCardByPinForCurrencyResponse GetValidGiftCardByPinForCurrency(GetValidGiftCardByPinForCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetValidGiftCardByPinForCurrencyRequest>(request, "GetValidGiftCardByPinForCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetValidGiftCardByPinForCurrencyResponse { GiftCard = FindValidGiftCard(db, request.Pin, request.CurrencyCode) };
            }
        }

        /// <summary>The valid gift card of the PIN in the currency; GiftCardNotFound where there is none.</summary>
        internal static GiftCard FindValidGiftCard(AcsContext db, string pin, string currencyCode)
        {
            DateTime now = DateTime.Now;
            GiftCard card = db.GiftCards.FirstOrDefault(g => g.Pin == pin && g.CurrencyCode == currencyCode && g.Active && g.ExpiryDate > now && g.Balance > 0);
            if (card == null)
            {
                throw FaultsAssembler.MakePaymentsFaultException(PaymentsFault.FaultDetail.GiftCardNotFound);
            }

            return card;
        }
    }
}
