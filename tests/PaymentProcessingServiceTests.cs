/*
 * Tests payment processing. The constructor inserts one EUR order and one test-mode gateway. Each
 * test inserts a pending payment with Pay, runs ProcessPayment through Process, and reads the
 * stored row back with Stored to compare status, message or transaction id with the response. Card
 * charges come back declined unless the static CardProcessor.ApproveCharges switch is on. Gift
 * card payments draw on a card's balance in the order's currency. Missing payments, gateways or
 * cards raise a payments fault instead of a declined response.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.ServiceModel;
    using Billing;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.PaymentProcessing;
    using Telravex.Acs.Services.Messages.Payments;
    using Xunit;

    public class PaymentProcessingServiceTests : TestDatabase
    {
        private readonly PaymentProcessingService_Accessor service = PaymentProcessingService_Accessor.AttachShadow(new PaymentProcessingService());
        private readonly long orderId, gatewayId;

        public PaymentProcessingServiceTests()
        {
            // EUR here decides which gift card the later test can use; the order's ShopId is set
            // to 1 without a shop row.
            orderId = Insert(new Order { ShopId = 1, CurrencyCode = "EUR" }).Id;
            gatewayId = Insert(new PaymentGateway { ShopId = 1, Url = "https://pay.test", TestMode = true }).Id;
        }

        [Fact]
        public void DeclinedChargeIsRecordedFailed()
        {
            long id = Pay(new Payment { PaymentGatewayId = gatewayId, CardNumber = "4111", Amount = 5m });
            ProcessPaymentResponse response = Process(id);

            Assert.False(response.Approved);
            Assert.StartsWith("Declined by https://pay.test:", response.Message);
            // A declined charge is stored with status 3, and the stored message is the same text
            // the response returned.
            Assert.Equal((3L, response.Message), Stored(id, p => (p.PaymentStatusId, p.Message)));
        }

        [Fact]
        public void ApprovedChargeAfterTheSwitchButNotOnAnExpiredCard()
        {
            // The card expiring today is still accepted, while one that expired yesterday is
            // refused.
            long id = Pay(new Payment { PaymentGatewayId = gatewayId, CardNumber = "4111", Amount = 5m, ExpiryDate = DateTime.Today });
            long expired = Pay(new Payment { PaymentGatewayId = gatewayId, CardNumber = "4111", Amount = 5m, ExpiryDate = DateTime.Today.AddDays(-1) });
            // The switch is static and shared by every test, so the finally block puts it back;
            // otherwise a failed assertion would leave later tests approving charges.
            CardProcessor.ApproveCharges = true;
            try
            {
                ProcessPaymentResponse response = Process(id);
                Assert.True(response.Approved);
                Assert.StartsWith("TEST-", response.TransactionId);
                // An approved charge is stored with status 2 and the gateway's transaction id,
                // which starts with TEST- in test mode.
                Assert.Equal((2L, response.TransactionId), Stored(id, p => (p.PaymentStatusId, p.TransactionId)));
                response = Process(expired);
                Assert.Equal((false, "Card expired."), (response.Approved, response.Message));
            }
            finally
            {
                CardProcessor.ApproveCharges = false;
            }
        }

        [Fact]
        public void GiftCardPaysFromItsBalanceInTheOrdersCurrency()
        {
            // Worked case: the EUR card starts at 30. The first payment of 20 is approved, leaving
            // 10. The second payment of 20 is stored as refused with its message, and the balance
            // stays 10.
            long cardId = Insert(new GiftCard { Pin = "7", CurrencyCode = "EUR", Balance = 30m, ExpiryDate = DateTime.Now.AddDays(1), Active = true }).Id;
            Insert(new GiftCard { Pin = "8", CurrencyCode = "USD", Balance = 30m, ExpiryDate = DateTime.Now.AddDays(1), Active = true });

            Assert.True(Process(Pay(new Payment { GiftCardPin = "7", Amount = 20m })).Approved);
            long id = Pay(new Payment { GiftCardPin = "7", Amount = 20m });
            Assert.Equal((false, "Gift card balance too low."), (Process(id).Approved, Stored(id, p => p.Message)));
            using (AcsContext db = new AcsContext())
            {
                Assert.Equal(10m, db.GiftCards.Find(cardId).Balance);
            }

            // Pin 8 exists but holds USD, and the order is in EUR, so processing throws
            // GiftCardNotFound instead of returning a refusal.
            Refused(PaymentsFault.FaultDetail.GiftCardNotFound, Pay(new Payment { GiftCardPin = "8", Amount = 1m }));
        }

        [Fact]
        public void UnknownPaymentOrGateway()
        {
            // No payment 99 was inserted.
            Refused(PaymentsFault.FaultDetail.PaymentNotFound, 99);
            Refused(PaymentsFault.FaultDetail.PaymentGatewayNotFound, Pay(new Payment { PaymentGatewayId = 99, Amount = 1m }));
        }

        /// <summary>
        /// Opens its own context, so the read shows what the service saved rather than an entity
        /// tracked by an earlier context.
        /// </summary>
        private static T Stored<T>(long id, Func<Payment, T> read)
        {
            using (AcsContext db = new AcsContext())
            {
                return read(db.Payments.Find(id));
            }
        }

        /// <summary>
        /// Fills in the shared order and pending status 1, so callers only set the gateway, card or
        /// gift card fields and the amount.
        /// </summary>
        private long Pay(Payment payment)
        {
            payment.OrderId = orderId;
            payment.PaymentStatusId = 1;
            return Insert(payment).Id;
        }

        private ProcessPaymentResponse Process(long paymentId)
        {
            return service.ProcessPayment(new ProcessPaymentRequest { PaymentId = paymentId });
        }

        private void Refused(PaymentsFault.FaultDetail detail, long paymentId)
        {
            Assert.Equal(detail, Assert.Throws<FaultException<PaymentsFault>>(() => Process(paymentId)).Detail.Error);
        }
    }
}
