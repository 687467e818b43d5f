namespace Telravex.Acs.Services
{
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Shops;

    /// <summary>Sends mail through the SMTP server named in a shop's configuration rows.</summary>
    internal static class ShopMail
    {
        /// <summary>The value of the shop's configuration row of the key; ShopConfigurationNotFound where it has none.</summary>
        public static string Setting(AcsContext db, long shopId, string key)
        {
            ShopConfiguration row = db.ShopConfigurations.FirstOrDefault(c => c.ShopId == shopId && c.Key == key);
            if (row == null)
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.ShopConfigurationNotFound);
            }

            return row.Value;
        }

        /// <summary>Sends one plain-text mail from the shop's MailFrom address, with credentials where IsAuthenticatedSmtp is "true".</summary>
        public static void Send(AcsContext db, long shopId, string to, string subject, string body)
        {
            using (SmtpClient client = new SmtpClient(Setting(db, shopId, "SmtpAddress"), int.Parse(Setting(db, shopId, "SmtpPort"))))
            using (MailMessage message = new MailMessage(Setting(db, shopId, "MailFrom"), to, subject, body))
            {
                if (db.ShopConfigurations.Any(c => c.ShopId == shopId && c.Key == "IsAuthenticatedSmtp" && c.Value == "true"))
                {
                    client.Credentials = new NetworkCredential(Setting(db, shopId, "SmtpUserName"), Setting(db, shopId, "SmtpPassword"));
                }

                client.Send(message);
            }
        }
    }
}
