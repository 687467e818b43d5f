// Stand-in for the card processor (a billing service) behind the shops' payment gateways, which is not rebuilt here.
// Only the charge that PaymentProcessingService makes; it declines unless a test's own call sets ApproveCharges.
namespace Billing
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;

    /// <summary>The processor's answer to a charge.</summary>
    public class ChargeResult
    {
        public bool Approved { get; set; }

        /// <summary>The processor's id of an approved charge.</summary>
        public string TransactionId { get; set; }

        /// <summary>Why a charge was declined.</summary>
        public string Reason { get; set; }
    }

    /// <summary>The card processor's charge call.</summary>
    public static class CardProcessor
    {
        private static int charges;

        /// <summary>Off by default, so every charge is declined; a test sets it to have charges approved.</summary>
        public static bool ApproveCharges { get; set; }

        /// <summary>Charges the amount in the currency on the card through the gateway at the address, with the merchant's login and key.</summary>
        public static ChargeResult Charge(string url, string login, string key, bool testMode, string cardNumber, decimal amount, string currencyCode)
        {
            string card = cardNumber ?? string.Empty;
            string charge = string.Format(CultureInfo.InvariantCulture, "{0} {1} on card ending {2}", amount, currencyCode, card.Substring(Math.Max(0, card.Length - 4)));
            if (!ApproveCharges)
            {
                return new ChargeResult { Reason = "Declined by " + url + ": " + charge + "." };
            }

            string sent = string.Join("\n", url, login, key, card, charge, Interlocked.Increment(ref charges));
            string id = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(sent)), 0, 8);
            return new ChargeResult { Approved = true, TransactionId = (testMode ? "TEST-" : string.Empty) + id };
        }
    }
}
