/*
 * Tests the lookup of a usable gift card by pin and currency. The constructor inserts four USD
 * cards that each differ from the valid one in a single way: expired, inactive or empty. The tests
 * show that the lookup returns only the card that matches on all counts, and raises
 * GiftCardNotFound otherwise.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Payments;
    using Xunit;

    public class PaymentServiceTests : TestDatabase
    {
        private readonly PaymentService_Accessor service = PaymentService_Accessor.AttachShadow(new PaymentService());
        private readonly long validId;

        public PaymentServiceTests()
        {
            // Pin 1 holds a balance of 10, expires tomorrow and is active; it is the only card the
            // lookup should return.
            validId = Card("1", "USD", 10m, 1, true);
            // Pins 2, 3 and 4 fail on expiry, on the active flag and on a zero balance.
            Card("2", "USD", 10m, -1, true);
            Card("3", "USD", 10m, 1, false);
            Card("4", "USD", 0m, 1, true);
        }

        [Fact]
        public void ValidCardOfThePinInTheCurrency()
        {
            Assert.Equal(validId, Get("1", "USD").GiftCard.Id);
        }

        [Fact]
        public void OtherCurrencyExpiredInactiveOrEmptyCardIsNotFound()
        {
            // Pin 1 asked for in EUR checks a currency mismatch; the other three pairs hit one
            // disqualifying field each.
            foreach (string[] pinAndCurrency in new[] { new[] { "1", "EUR" }, new[] { "2", "USD" }, new[] { "3", "USD" }, new[] { "4", "USD" } })
            {
                FaultException<PaymentsFault> fault = Assert.Throws<FaultException<PaymentsFault>>(() => Get(pinAndCurrency[0], pinAndCurrency[1]));
                Assert.Equal(PaymentsFault.FaultDetail.GiftCardNotFound, fault.Detail.Error);
            }
        }

        /// <summary>
        /// daysToExpiry is added to the current time, so -1 gives a card that expired yesterday and
        /// 1 gives one that expires tomorrow.
        /// </summary>
        private static long Card(string pin, string currencyCode, decimal balance, int daysToExpiry, bool active)
        {
            return Insert(new GiftCard { Pin = pin, CurrencyCode = currencyCode, Balance = balance, ExpiryDate = DateTime.Now.AddDays(daysToExpiry), Active = active }).Id;
        }

        private GetValidGiftCardByPinForCurrencyResponse Get(string pin, string currencyCode)
        {
            return service.GetValidGiftCardByPinForCurrency(new GetValidGiftCardByPinForCurrencyRequest { Pin = pin, CurrencyCode = currencyCode });
        }
    }
}
