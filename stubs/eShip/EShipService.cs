// Stand-in for the eShip shipping web service (rates and labels), which cannot be reached here.
// Only the calls that ShippingMethodService makes, answered in-process and computed from what they are sent.
namespace EShip
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>A shipping label made by eShip.</summary>
    public class EShipLabel
    {
        public string TrackingNumber { get; set; }

        /// <summary>The printed label: tracking number, both addresses, weight and service level.</summary>
        public string Text { get; set; }
    }

    /// <summary>The eShip calls: a rate quote and a label.</summary>
    public static class EShipService
    {
        /// <summary>The rate for a parcel of the weight (kg) at the service level (days to deliver): 4 plus 1.5 a kg, more the faster.</summary>
        public static decimal GetRate(decimal weight, int serviceDays)
        {
            return Math.Round((4m + 1.5m * weight) * (1m + 2m / serviceDays), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>The label of a parcel; its tracking number is drawn from the reference and all else sent.</summary>
        public static EShipLabel CreateLabel(string reference, string shipFrom, string shipTo, decimal weight, int serviceDays)
        {
            string body = string.Format(CultureInfo.InvariantCulture, "From: {0}\nTo: {1}\nWeight: {2} kg, {3}-day service", shipFrom, shipTo, weight, serviceDays);
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(reference + "\n" + body));
            string trackingNumber = "ES" + Convert.ToHexString(hash, 0, 8);
            return new EShipLabel { TrackingNumber = trackingNumber, Text = "Tracking: " + trackingNumber + "\n" + body };
        }
    }
}
