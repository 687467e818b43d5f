namespace Telravex.Acs.Services
{
    using System;
    using System.Linq;
    using Billing;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.PaymentProcessing;
    using Telravex.Acs.Services.Messages.Payments;

    /// <summary>Takes the payments of orders: card payments through their gateways, gift-card payments from the cards' balances.</summary>
    public class PaymentProcessingService : IPaymentProcessingService
    {
        /// <summary>
        /// Charges the payment's card through its gateway in the order's currency (an expired card is declined), or takes
        /// it from the balance of its gift card, valid in that currency; records Completed with the transaction id or
        /// Failed with the reason on the payment.
        /// </summary>
        public ProcessPaymentResponse ProcessPayment(ProcessPaymentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ProcessPaymentRequest>(request, "ProcessPaymentRequest");
            using (AcsContext db = new AcsContext())
            {
                Payment payment = db.Payments.Find(request.PaymentId);
                if (payment == null)
                {
                    throw FaultsAssembler.MakePaymentsFaultException(PaymentsFault.FaultDetail.PaymentNotFound);
                }

                ProcessPaymentResponse response = Submit(db, payment);
                Record(payment, response, PaymentStatusId(db, response.Approved ? "Completed" : "Failed"));
                db.SaveChanges();
                return response;
            }
        }

        /// <summary>The answer of the payment's gateway or gift card (whose balance it takes, unsaved); the payment is left as it is.</summary>
        internal static ProcessPaymentResponse Submit(AcsContext db, Payment payment)
        {
            string currencyCode = OrderService.FindOrder(db, payment.OrderId).CurrencyCode;
            return payment.GiftCardPin == null ? Charge(db, payment, currencyCode) : TakeFromGiftCard(db, payment, currencyCode);
        }

        /// <summary>Puts the status, the transaction id and the reason of the answer on the payment.</summary>
        internal static void Record(Payment payment, ProcessPaymentResponse response, long statusId)
        {
            payment.PaymentStatusId = statusId;
            payment.TransactionId = response.TransactionId;
            payment.Message = response.Message;
        }

        /// <summary>The id of the payment status of the name.</summary>
        internal static long PaymentStatusId(AcsContext db, string name)
        {
            return db.PaymentStatuses.Single(s => s.Name == name).Id;
        }

        private static ProcessPaymentResponse Charge(AcsContext db, Payment payment, string currencyCode)
        {
            PaymentGateway gateway = PaymentGatewayService.FindPaymentGateway(db, payment.PaymentGatewayId ?? 0);
            if (payment.ExpiryDate < DateTime.Today)
            {
                return new ProcessPaymentResponse { Message = "Card expired." };
            }

            ChargeResult result = CardProcessor.Charge(gateway.Url, gateway.MerchantLogin, gateway.MerchantKey, gateway.TestMode, payment.CardNumber, payment.Amount, currencyCode);
            return new ProcessPaymentResponse { Approved = result.Approved, TransactionId = result.TransactionId, Message = result.Reason };
        }

        private static ProcessPaymentResponse TakeFromGiftCard(AcsContext db, Payment payment, string currencyCode)
        {
            GiftCard card = PaymentService.FindValidGiftCard(db, payment.GiftCardPin, currencyCode);
            if (card.Balance < payment.Amount)
            {
                return new ProcessPaymentResponse { Message = "Gift card balance too low." };
            }

            card.Balance -= payment.Amount;
            return new ProcessPaymentResponse { Approved = true };
        }
    }
}
